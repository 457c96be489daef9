using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityXrefProviderBase"/> implementation.
	/// It exposes predefined Get/Find methods for the 'ModelCapabilityXref' table.
	/// </summary>
	public abstract class ModelCapabilityXrefProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXrefKey>
	{
		#region Get Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXrefKey key)
		{
			// The composite key is split into its two ID parts. Both are needed to identify a
			// single link row.
			return Delete(transactionManager, key.ModelID, key.ModelCapabilityDataXferID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="modelID">. Primary Key.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int modelID, int modelCapabilityDataXferID)
		{
			// A null transaction manager lets the implementation run the delete outside any caller
			// transaction.
			return Delete(null, modelID, modelCapabilityDataXferID);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">. Primary Key.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID);


		/// <summary>
		/// 	Gets rows from the datasource based on the modelID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count);
		

		/// <summary>
		/// 	Gets rows from the datasource based on the ModelID index key.
		/// </summary>
		/// <remarks>The results are not paged and the entire result set is returned.</remarks>
		/// <param name="modelID"></param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(int modelID)
		{
			// The total count is discarded. The value -1 is only an initial value for the out
			// argument.
			int count = -1;
			// Starting at 0 with int.MaxValue returns every matching row, with no paging.
			return GetByModelID(modelID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(TransactionManager transactionManager, int modelID)
		{
			int count = -1;
			// This is unpaged, but it runs inside the caller's transaction.
			return GetByModelID(transactionManager, modelID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelID(transactionManager, modelID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelID index key.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(int modelID, int start, int pageLength)
		{
			int count = -1;
			// A null transaction manager means the query runs without a caller transaction.
			return GetByModelID(null, modelID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelID index key.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelID(int modelID, int start, int pageLength, out int count)
		{
			return GetByModelID(null, modelID, start, pageLength, out count);
		}
		/// <summary>
		/// 	Gets rows from the datasource based on the modelCapabilityDataXferID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count);
		

		/// <summary>
		/// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
		/// </summary>
		/// <remarks>The results are not paged and the entire result set is returned.</remarks>
		/// <param name="modelCapabilityDataXferID"></param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(int modelCapabilityDataXferID)
		{
			int count = -1;
			// Starting at 0 with int.MaxValue returns every link for this capability record.
			return GetByModelCapabilityDataXferID(modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID"></param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param> 
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> GetByModelCapabilityDataXferID(int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
		}

		/// <summary>
		///		Gets a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> based on the foreign keys.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXrefKey key, int start, int pageLength)
		{
			// A key lookup goes through the composite primary-key query. The start and pageLength
			// arguments are passed on to it unchanged.
			return GetByModelIDModelCapabilityDataXferID(transactionManager, key.ModelID, key.ModelCapabilityDataXferID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>A single row if found.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID)
		{
			int count = -1;
			// This is an unpaged lookup on the full primary key, so at most one entity is
			// expected.
			return GetByModelIDModelCapabilityDataXferID(null, modelID, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A single row if found.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelIDModelCapabilityDataXferID(null, modelID, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>A single row if found.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID)
		{
			int count = -1;
			return GetByModelIDModelCapabilityDataXferID(transactionManager, modelID, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A single row if found.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelIDModelCapabilityDataXferID(transactionManager, modelID, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param>
		/// <returns>A single row if found.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			return GetByModelIDModelCapabilityDataXferID(null, modelID, modelCapabilityDataXferID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_ModelCapabilityXref index key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of records in the datasource.</param>
		/// <returns>A single row if found.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID, int start, int pageLength, out int count);

		#endregion Get Methods
		
		#region Helper Functions

		/// <summary>
		/// Fill a TList&lt;ModelCapabilityXref&gt; from a DataReader.
		/// </summary>		
		/// <param name="reader">The datareader to read.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number within the result set (indexed started at 0) at which to start reading.</param> 
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A TList&lt;ModelCapabilityXref&gt;.</returns>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> rows, int start, int pageLength)
		{	  		
            // advance to the starting row
            for (int i = 0; i < start; i++)
            {
                // Skipped rows are read and discarded rather than paged by the database, so a
                // large start costs one Read per skipped row. If the reader runs out first, the
                // list is returned with nothing added.
                if (!reader.Read())
                {
                    return rows; // not enough rows, just return
                }
            }
            // A pageLength of int.MaxValue, as the unpaged overloads pass, means reading until the
            // reader is exhausted. A pageLength of zero or less adds no rows.
            for (int i = 0; i < pageLength; i++)
            {
                if (!reader.Read())
                {
                    break; // we are done
                }
				string key = null;
					
				Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form
					// "ModelCapabilityXref|<ModelID>|<ModelCapabilityDataXferID>", for example
					// "ModelCapabilityXref|12|7". Any row with the same pair of IDs resolves to
					// the same tracked instance. A DBNull column contributes 0 to the key.
					key = new System.Text.StringBuilder("ModelCapabilityXref")
					.Append("|").Append(((reader.IsDBNull(reader.GetOrdinal("ModelID")))?(int)0:(System.Int32)reader["ModelID"]).ToString())
					.Append("|").Append(((reader.IsDBNull(reader.GetOrdinal("ModelCapabilityDataXferID")))?(int)0:(System.Int32)reader["ModelCapabilityDataXferID"]).ToString())
					.ToString();
					// LocateOrCreate can return an instance that earlier reads already filled and
					// that may carry unsaved edits. This is why the state check below decides
					// whether the current row may overwrite it.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref>(
					key.ToString(), // EntityTrackingKey
					"ModelCapabilityXref",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
				 	// Without the entity factory, each row gets a fresh instance and the key stays
				 	// null. The instance is then always filled, because its state is not Added,
				 	// Unchanged or Deleted only if the entity type says so.
				 	c = new Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref();
				}
				
				// The row is written into the entity only when overwriting cannot lose pending
				// work. That is the case when tracking is off, when the instance is newly Added,
				// when PreserveChanges is set and it is Unchanged, or when DiscardChanges is set
				// and it is Unchanged or Changed. In every other case the tracked instance keeps
				// its current values but is still added to the result list.
				if (!DataRepository.Provider.EnableEntityTracking || // entity tracking is not turned on
				c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added || // we dont want to clobber a new entity
				(DataRepository.Provider.EnableEntityTracking && // entity tracking is enabled
				(DataRepository.Provider.CurrentLoadPolicy == Obrefen.CWW.DiscoveryDb.Entities.LoadPolicy.PreserveChanges && c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged) || // unchanged entities are ok to overwrite when PreserveChanges set
				(DataRepository.Provider.CurrentLoadPolicy == Obrefen.CWW.DiscoveryDb.Entities.LoadPolicy.DiscardChanges && // we dont care about changes
				(c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged || // we dont care about changes if Unchanged
				c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed)))) // we dont care about changes if Changed
				{
					// EntityState dictates weather the entity is to be tracked or not
					// for example, if the entity is in a Deleted state but the policy is
					// to PreserveChanges, the entity will not be tracked. So, do not fill it otherwise spurious data will appear
					// when an Update/Save is performed
					c.SuppressEntityEvents = true; // speed things up
					c.ModelID = (System.Int32)reader["ModelID"];
					// Copying the current IDs into the Original properties makes the loaded key
					// the baseline. Later updates or deletes can then locate the row even if the
					// IDs are edited.
					c.OriginalModelID = c.ModelID;
					c.ModelCapabilityDataXferID = (System.Int32)reader["ModelCapabilityDataXferID"];
					c.OriginalModelCapabilityDataXferID = c.ModelCapabilityDataXferID;
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly filled entity as Unchanged, so a later Save
					// does not treat the loaded values as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false; // turn back on
				}
					
				// The entity is added whether or not it was filled, so the list always holds one
				// entry per row read within the page.
				rows.Add(c);
			}//for
            return rows;
        }
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object from the <see cref="IDataReader"/>.
		/// </summary>		
		/// <param name="reader">An <see cref="IDataReader"/> that will provide the data used to load the <paramref name="entity"/>.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref entity)
		{
			// Only the first row of the reader is used. An empty reader leaves the entity
			// unchanged.
			if (!reader.Read()) return;
			
			entity.ModelID = (System.Int32)reader["ModelID"];
			entity.OriginalModelID = (System.Int32)reader["ModelID"];
			entity.ModelCapabilityDataXferID = (System.Int32)reader["ModelCapabilityDataXferID"];
			entity.OriginalModelCapabilityDataXferID = (System.Int32)reader["ModelCapabilityDataXferID"];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object from the <see cref="DataSet"/>.
		/// </summary>		
		/// <param name="dataSet">A <see cref="DataSet"/> that will provide the data used to load the <paramref name="entity"/>.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref entity)
		{
			// This takes the first row of the first table. There is no check for an empty set, so
			// the caller must supply at least one row.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ModelID = (System.Int32)dataRow["ModelID"];
			entity.OriginalModelID = (System.Int32)dataRow["ModelID"];
			entity.ModelCapabilityDataXferID = (System.Int32)dataRow["ModelCapabilityDataXferID"];
			entity.OriginalModelCapabilityDataXferID = (System.Int32)dataRow["ModelCapabilityDataXferID"];
			// Original IDs and accepted changes are set here the same way Fill sets them, so a
			// refreshed entity is as clean as a freshly loaded one.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// If entity is null, nothing is loaded. The two related sources are filled independently,
		/// and each one is loaded only if it is still null.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}
			
			#region Model_ModelCapabilityXref
			// A source that is already assigned is never reloaded. CanDeepLoad also consults the
			// session, which keeps a type that was already visited from being loaded again.
			if (CanDeepLoad(entity, "Model|ModelIDSource", deepLoadType, innerList) && entity.ModelIDSource == null)
			{
			    object[] pkItems = new object[1];
				pkItems[0] = entity.ModelID;
				// The identity map is checked first, so an already tracked Model instance is
				// shared rather than fetched again from the database.
				Model tmpEntity = EntityManager.LocateEntity<Model>(EntityLocator.ConstructKeyFromPkItems(typeof(Model), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// If the tracking is turned off or the entity hasn't been loaded
				if (tmpEntity != null)
				{
					entity.ModelIDSource = tmpEntity;
				}
				else
				{
					// If the Model is not tracked, it is read by its key. The result may be null
					// if no such row exists, and the nested load below is then skipped.
					entity.ModelIDSource = DataRepository.ModelProvider.GetByModelID(transactionManager, entity.ModelID);
				}
				
				// Deep load child collections  
				if (deep && entity.ModelIDSource != null)
				{
					// SkipChildren is raised only around the nested call and reset after it, so
					// the related provider loads that object without descending into its own child
					// collections.
					innerList.SkipChildren = true;
					DataRepository.ModelProvider.DeepLoad(transactionManager, entity.ModelIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region ModelCapabilityDataXfer_ModelCapabilityXref
			// This follows the same pattern as the Model block, keyed by
			// ModelCapabilityDataXferID.
			if (CanDeepLoad(entity, "ModelCapabilityDataXfer|ModelCapabilityDataXferIDSource", deepLoadType, innerList) && entity.ModelCapabilityDataXferIDSource == null)
			{
			    object[] pkItems = new object[1];
				pkItems[0] = entity.ModelCapabilityDataXferID;
				ModelCapabilityDataXfer tmpEntity = EntityManager.LocateEntity<ModelCapabilityDataXfer>(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityDataXfer), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// If the tracking is turned off or the entity hasn't been loaded
				if (tmpEntity != null)
				{
					entity.ModelCapabilityDataXferIDSource = tmpEntity;
				}
				else
				{
					entity.ModelCapabilityDataXferIDSource = DataRepository.ModelCapabilityDataXferProvider.GetByModelCapabilityDataXferID(transactionManager, entity.ModelCapabilityDataXferID);
				}
				
				// Deep load child collections  
				if (deep && entity.ModelCapabilityDataXferIDSource != null)
				{
					// This is the same bracketing of SkipChildren as for the Model source.
					innerList.SkipChildren = true;
					DataRepository.ModelCapabilityDataXferProvider.DeepLoad(transactionManager, entity.ModelCapabilityDataXferIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();



			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
		}	
		
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Parent records are saved before the link row itself, so foreign-key IDs are current when
		/// the link is saved.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as not saved rather than throwing.
			if (entity == null)
			{
				return false;
			}

			#region Model
			// The referenced Model is saved before this row. The ID it carries after saving is
			// then copied in, so the link row is written with the parent's current key.
			if (CanDeepSave(entity, "Model|ModelIDSource", deepSaveType, innerList) && entity.ModelIDSource != null)
			{
				DataRepository.ModelProvider.Save(transactionManager, entity.ModelIDSource);
				// The ID is taken from the source after Save, so a key assigned during that save
				// reaches this entity.
				entity.ModelID = entity.ModelIDSource.ModelID;
			}	
			#endregion 
			
			#region ModelCapabilityDataXferIDSource	
			// The capability transfer record is saved first for the same reason as the Model, so
			// its ID is in place before the link is written.
			if (CanDeepSave(entity, "ModelCapabilityDataXfer|ModelCapabilityDataXferIDSource", deepSaveType, innerList) && entity.ModelCapabilityDataXferIDSource != null)
			{
				DataRepository.ModelCapabilityDataXferProvider.Save(transactionManager, entity.ModelCapabilityDataXferIDSource);
				entity.ModelCapabilityDataXferID = entity.ModelCapabilityDataXferIDSource.ModelCapabilityDataXferID;
			}	
			#endregion 
			
			
			// Save Root Entity through Provider
			Save(transactionManager, entity);
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			

			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// True is returned once the root Save call returns. Failures surface as exceptions,
			// not as false.
			return true;
		}
		#endregion
	
	}
	
	#region ModelCapabilityXrefFilters

	/// <summary>
	/// Class that provides the base class for Filter implementation for the datasource Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref object.
	/// </summary>
	/// <remarks>
	/// The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> is a columnar data gateway, and the <see cref="ModelCapabilityXrefFilterBuilder"/> and <see cref="ModelCapabilityXrefParameterBuilder"/> classes are filter-by query patterns
	/// that allow users to create even the most complex of dynamic SQL statements in a tunable manner.
	/// </remarks>
	/// <example>
	/// <code>
	/// // Create an instance of the parameterized filter builder
	/// ModelCapabilityXrefParameterBuilder filter = new ModelCapabilityXrefParameterBuilder();
	/// 
	/// // Add the filters
	/// filter.Append(Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXrefColumn.ModelID, x);
	/// 
	/// // column = @p0
	/// string whereClause = filter.ToString();
	/// 
	/// // Use the "dynamic" methods
	/// DataRepository.ProviderInstance.Find(filter.ToString(), filter.Parameters);
	/// 
	/// // You could also use the "GetPaged" method
	/// DataRepository.ProviderInstance.GetPaged(filter.ToString(), orderByClause, filter.Parameters, 0, int.MaxValue, out count);
	/// </code>
	/// </example>
	/// <example>
	///	Dynamic methods:
	/// <para>
	/// A dynamic method is one that can accept either a WHERE Clause, filter by query, dynamic query or ORDER BY Clause.
	/// </para>
	/// <remarks>
	/// These dynamic methods allow you to actually define a query of our own and bypass some
	/// of the more traditional methods.
	/// </remarks>
	/// <code>
	/// // Some examples
	/// DataRepository.[Sample]Provider.Find(filter.ToString(), filter.Parameters);
	/// DataRepository.[Sample]Provider.Find(whereClause, orderByClause, filter.Parameters);
	/// DataRepository.[Sample]Provider.GetPaged(filter.ToString(), orderByClause, filter.Parameters, 0, int.MaxValue, out count);
	/// </code>
	/// 
	/// </example>

	[CLSCompliant(true)]
	public class ModelCapabilityXrefFilterBuilder : SqlFilterBuilder<ModelCapabilityXrefColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefFilterBuilder class.
		/// </summary>
		public ModelCapabilityXrefFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Initializes the filters to ignore case
		/// </param>
		public ModelCapabilityXrefFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Initializes the filters to ignore case
		/// </param>
		/// <param name="useAnd">
		/// Denotes wheter to use an AND or an OR.
		/// </param>
		public ModelCapabilityXrefFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion
	} // End Class
	
	#endregion

	#region ModelCapabilityXrefParameterBuilder

	/// <summary>
	/// Defines a ParameterizedSqlFilterBuilder to use for filtering the datasource.
	/// </summary>
	/// <remarks>
	/// The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> is a columnar data gateway, and the <see cref="ModelCapabilityXrefFilterBuilder"/> and <see cref="ModelCapabilityXrefParameterBuilder"/> classes are filter-by query patterns
	/// that allow users to create even the most complex of dynamic SQL statements in a tunable manner.
	/// </remarks>
	/// <example>
	/// <code>
	/// // Create an instance of the parameterized filter builder
	/// ModelCapabilityXrefParameterBuilder filter = new ModelCapabilityXrefParameterBuilder();
	/// // Add the filters
	/// filter.Append(Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXrefColumn.ModelID, x);
	/// // column = @p0
	/// string whereClause = filter.ToString();
	/// // Use the "dynamic" methods
	/// DataRepository.ProviderInstance.Find(filter.ToString(), filter.Parameters);
	/// 
	/// // You could also use the "GetPaged" method
	/// DataRepository.ProviderInstance.GetPaged(filter.ToString(), orderByClause, filter.Parameters, 0, int.MaxValue, out count);
	/// </code>
	/// </example>
	[CLSCompliant(true)]
	public class ModelCapabilityXrefParameterBuilder : ParameterizedSqlFilterBuilder<ModelCapabilityXrefColumn>
	{
	#region Constructors

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefParameterBuilder class.
		/// </summary>
		public ModelCapabilityXrefParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Initializes the filters to ignore case
		/// </param>
		public ModelCapabilityXrefParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityXrefParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">
		/// Initializes the filters to ignore case
		/// </param>
		/// <param name="useAnd">
		/// Denotes wheter to use an AND or an OR.
		/// </param>
		public ModelCapabilityXrefParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion
	} // End Class
	
	#endregion
} // end namespace
