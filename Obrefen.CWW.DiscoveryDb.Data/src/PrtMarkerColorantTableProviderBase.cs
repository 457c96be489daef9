#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any PrtMarkerColorantTable provider implementation.
	///</summary>
	public abstract class PrtMarkerColorantTableProviderBase : PrtMarkerColorantTableProviderBaseCore
	{
	} // end class

	///<summary>
	/// This class is the base class for any <see cref="PrtMarkerColorantTableProviderBase"/> implementation.
	/// It exposes methods which are derived from the stored procedures defined in the database.
	///</summary>
	///<remarks>
	///	The aspects of interacting with the actual storage device, in this case a database, are abstracted through this class.
	/// This allows the execution of database related operations without having to be concerned in the actual
	/// persistence mechanism which is used as the back-end.
	///</remarks>
	public abstract class PrtMarkerColorantTableProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable, Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTableKey>
	{		
		#region Custom Methods
				
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">. Primary Key.</param>
		/// <remarks>Deleta.</remarks>
		/// <returns>Returns true if operation successful else false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <param name="start"> Row number at which to start reading. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public abstract TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start"> Row number at which to start reading. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <remarks>Deleta.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to be deleted.</param>
		///<returns>Returns true if operation successful else false.</returns>		
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTableKey key)
		{
			// Unwraps the key object to its PrimKey so that every delete path ends in one abstract
			// implementation.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deleta.</remarks>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation successful else false.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager means the delete takes part in no caller transaction.
			return Delete(null, primKey);
		}
		
		#endregion Delete Methods
				
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			int count = -1;
			// Goes through the overload without a transaction, so the unpaged read runs with a
			// null transaction and the total count is dropped.
			return GetByDiscoveryDataFK(discoveryDataFK, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			int count = -1;
			// The transaction is passed on, while start 0 and Int32.MaxValue return every colorant
			// row that points to this record.
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			// The -1 is never read, because the out parameter overwrites it. The count itself is
			// discarded.
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count =  -1;
			// A null transaction manager means the read takes part in no caller transaction.
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="discoveryDataFK">. Foreign Key Column - DiscoveryData</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			// The one foreign-key overload that passes the total count back to the caller.
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		#endregion
		
		#region GetByRKey
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTableKey key, int start, int pageLength)
		{
			// The primary-key read goes through the four-argument overload, so Get never exposes
			// the total count.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// An unpaged primary-key read. At most one row is expected, so the paging only matters
			// to the implementation.
			return GetByPrimKey(null, primKey, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// Uses the caller's paging with no transaction, and the count is discarded.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			// Start 0 with Int32.MaxValue means no paging limit, and the read runs inside the
			// caller's transaction.
			return GetByPrimKey(transactionManager, primKey, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// The count initialiser only satisfies the compiler, because the out argument
			// overwrites it.
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Passes the total count back and runs with no transaction.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// Fill a TList&lt;PrtMarkerColorantTable&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The DataReader reader holding the records.</param>
		/// <param name="rows">Collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fill.</param>
		/// <returns></returns>
		public static TList<PrtMarkerColorantTable> Fill(IDataReader reader, TList<PrtMarkerColorantTable> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++) 
			{
				// The reader is forward-only, so the rows before start are read and thrown away
				// one at a time.
				if (!reader.Read()) 
				{
					// When there are fewer rows than start, the caller's list comes back as it was
					// given.
					return rows;	// not enough rows, just return
				}
			}

			// Results are appended, so the caller owns the list and any items it already holds are
			// kept.
			for (int i = 0; i < pageLength; i++) 
			{
				// Stops at the end of the data even when fewer than pageLength rows were added.
				if (!reader.Read()) 
					break; // we are done
				
				// Stays null when the factory is off, and that null is then stored as the tracking
				// key.
				string key = null;
				
				PrtMarkerColorantTable c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The key has the form "PrtMarkerColorantTable|<PrimKey>", for example
					// "PrtMarkerColorantTable|7". A null PrimKey falls back to 0.
					key = new System.Text.StringBuilder("PrtMarkerColorantTable")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")) ? 0 : (System.Int32)reader["PrimKey"]).ToString()).ToString();
					// May return an instance that is already tracked, so loads that share a key
					// also share the object.
					c = EntityManager.LocateOrCreate<PrtMarkerColorantTable>(
					key.ToString(), // EntityTrackingKey
					"PrtMarkerColorantTable",	//Underlying Entity															
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					c = new PrtMarkerColorantTable();
				}
				
				// Fields are overwritten only when tracking is off, when the instance is Added,
				// when the policy is PreserveChanges and the instance is Unchanged, or when the
				// policy is DiscardChanges and the instance is Unchanged or Changed. A tracked
				// instance in any other state keeps its edits.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
					c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				   )
				{
					// Change events are muted while the row is copied in.
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int32)reader["PrimKey"];
					// Every column here is cast with no DBNull check, so a null in any of these
					// columns throws InvalidCastException.
					c.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
					c.PrtMarkerColorantIndex = (System.Int32)reader["PrtMarkerColorantIndex"];
					c.PrtMarkerColorantValue = (System.String)reader["PrtMarkerColorantValue"];
					// Stores the key that was built above, or null when the factory is off.
					c.EntityTrackingKey = key;
					// Must come after all the assignments so that the loaded values become the
					// unchanged baseline.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added whether or not the guard allowed a refresh, so an entity with pending
				// edits comes back as it is.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable"/> object.
		/// </summary>
		/// <param name="reader">The DataReader reader holding the records.</param>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable object.</param>
		public static void RefreshEntity(IDataReader reader, PrtMarkerColorantTable entity)
		{
			// An empty reader leaves the entity unchanged; only the first row is used.
			if (!reader.Read())
				return;
			
			// Unlike the alert-group refresh, no original key is set here.
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
			entity.PrtMarkerColorantIndex = (System.Int32)reader["PrtMarkerColorantIndex"];
			entity.PrtMarkerColorantValue = (System.String)reader["PrtMarkerColorantValue"];
			// Resets the change state so the refreshed values count as the persisted ones.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable"/> object.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance.</param>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable object.</param>
		public static void RefreshEntity(DataSet dataSet, PrtMarkerColorantTable entity)
		{
			// Takes the first row of the first table only, and throws when that table has no rows.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.DiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			entity.PrtMarkerColorantIndex = (System.Int32)dataRow["PrtMarkerColorantIndex"];
			entity.PrtMarkerColorantValue = (System.String)dataRow["PrtMarkerColorantValue"];
			// This overload must map the same columns as the reader overload so the two stay in
			// step.
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		///  <remarks>
		/// Use this method to load the child property collections in the <see cref="IEntity"/> object.
		/// The Deep Load Type indicates whether to <see cref="DeepLoadType.IncludeChildren">Include</see>
		/// or <see cref="DeepLoadType.ExcludeChildren">Exclude</see> the child type objects while
		/// deep loading.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> object for which the property 
		/// collections will be loaded.</param>
		/// <param name="deep">Boolean flag used to indicate whether do a deep load</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType">DeepLoad Type</see> used for deep loading collections.</param>
		/// <param name="childTypes">
		/// Type of child property collections to exclude or include
		/// while deep loading. This needs to be of type <see cref="System.Array"/> of 
		/// <see cref="System.Type"/> objects.
		/// </param>
		/// <param name="innerList">
		/// A collection of child types for easy access.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if (entity == null)
				return;
			
			#region DiscoveryDataFKSource
			// Loads the parent discovery record only when this path is allowed and the parent is
			// not already attached. The "Type|Property" string identifies the path within the
			// session.
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataFKSource", deepLoadType, innerList) && entity.DiscoveryDataFKSource == null)
			{
				// The discovery record's key is built from the foreign key value, which is its one
				// key part.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataFK;
				// The entity cache is checked first, so an instance that is already tracked is
				// reused and no database round trip is made.
				DiscoveryData tmpEntity = EntityManager.LocateEntity<DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					// Attaching the cached instance keeps the object graph linked to the tracked
					// object and not to a copy.
					entity.DiscoveryDataFKSource = tmpEntity;
				}
				else				
					entity.DiscoveryDataFKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataFK);
				
				// The parent record's own related entities are loaded only when deep is set and a
				// parent was actually found.
				if (deep && entity.DiscoveryDataFKSource != null)
				{
					// Set for the duration of the nested load and cleared afterwards, so it does
					// not affect sibling loads that follow.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataFKSource, deep, deepLoadType, childTypes, innerList);
					// Must be reset even though the flag was set only for the nested call. An
					// exception in DeepLoad would skip this reset, because there is no finally
					// block.
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable object with criteria based of the child 
		/// property collections only N Level Deep based of DeepSaveType.
		/// </summary>
		/// <remarks>
		/// 	Use this method to Save the child property collections with the correct keys in the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable"/> object.
		/// 	<br/>
		/// 	It also Saves the entire hierarchy of children/grand children and so on. Recursively, if any of the child entity also has collection 
		///		property within the ChildTypes. Entities are Updated if the PrimaryKey is valid. If the Primary is null, 
		///		or invalid like zero or negative then the items are created in the datasource. 
		///		For all <see cref="TList&lt;&gt;"/> collection type properties we call the corresponding Deep
		///		Save methods such as DeepSave(), DeepUpdate() and DeepCreate().
		/// <br/>
		/// Using DeepSave you can Create, Update, or do nothing with the entities.
		/// 	For example You can read an Employee from database, update the LastName property and do a DeepSave to save all changes deep down the object.
		/// 	You can also load a new TList of Employees without reading them from the Database and call DeepSave, their item is created if it does not already exists.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable"/> object for which the property 
		/// collections will be saved.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType">DeepSave Type</see> used for deep saving collections.</param>
		/// <param name="childTypes">
		/// Type of child property collections to exclude or include 
		/// while deep saving. This needs to be of type <see cref="System.Array"/> of 
		/// <see cref="System.Type"/> objects.
		/// </param>
		/// <param name="innerList">
		/// A collection of child types for easy access.
		/// </param>
		/// <returns>Returns true if deep save was successful</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as a failed save rather than raising an exception.
			if (entity == null)
				return false;

			#region DiscoveryDataFKSource
			// The parent is saved only when this path is allowed and a parent object is attached.
			// Otherwise the existing foreign key is kept as it is.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataFKSource", deepSaveType, innerList) && entity.DiscoveryDataFKSource != null)
			{
				// The parent must be saved first so that a newly created parent has a key before
				// this row points to it.
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataFKSource);
				// Copies the parent's key, which may have just been assigned, into the foreign
				// key. Without this, a new parent would be left unlinked.
				entity.DiscoveryDataFK = entity.DiscoveryDataFKSource.PrimKey;
			}
			#endregion 
			
			// The row is saved last, after its foreign key has been refreshed.
			Save(transactionManager, entity);
			
			// Returns true even though the results of both Save calls go unchecked.
			return true;
		}
		#endregion
	} // end class
	
	#region PrtMarkerColorantTableFilterBuilder
	
	/// <summary>
	/// Class to aid in the dynamic generation of SQL WHERE clauses for querying Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects.
	/// </summary>
	/// <remarks>
	/// To use this class, create an instance and call the <see cref="SqlFilterBuilder&lt;TColumnEnum&gt;.Append(SqlFilterParameter)"/> method to add filters to the collection. Pass the resulting filter to the Find-family method.
	/// </remarks>
	[CLSCompliant(true)]
	public class PrtMarkerColorantTableFilterBuilder : SqlFilterBuilder<PrtMarkerColorantTableColumn>
	{
	#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableFilterBuilder"/> class.
		/// </summary>
		public PrtMarkerColorantTableFilterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
		public PrtMarkerColorantTableFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
        /// <param name="useAnd">Indicates whether to use AND in predicate; otherwise, OR is used.</param>
        public PrtMarkerColorantTableFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

	#endregion Constructors
	}
	
	#endregion PrtMarkerColorantTableFilterBuilder
	
	#region PrtMarkerColorantTableParameterBuilder
	
	/// <summary>
	/// Class to aid in the dynamic generation of SQL WHERE clauses for querying Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable objects using a SqlParameter array.
	/// </summary>
	/// <remarks>
	/// To use this class, create an instance and call the <see cref="ParameterizedSqlFilterBuilder&lt;TColumnEnum&gt;.Append(SqlFilterParameter)"/> method to add filters to the collection. Pass the resulting array of parameters to the Find-family method.
	/// </remarks>
	[CLSCompliant(true)]
	public class PrtMarkerColorantTableParameterBuilder : ParameterizedSqlFilterBuilder<PrtMarkerColorantTableColumn>
	{
	#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableParameterBuilder"/> class.
		/// </summary>
		public PrtMarkerColorantTableParameterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
		public PrtMarkerColorantTableParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtMarkerColorantTableParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
        /// <param name="useAnd">Indicates whether to use AND in predicate; otherwise, OR is used.</param>
        public PrtMarkerColorantTableParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

	#endregion Constructors
	}
	
	#endregion PrtMarkerColorantTableParameterBuilder
}
