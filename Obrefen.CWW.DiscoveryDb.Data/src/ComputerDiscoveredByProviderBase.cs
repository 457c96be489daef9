#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ComputerDiscoveredByProviderBase"/> implementation.
	/// </summary>
	public abstract class ComputerDiscoveredByProviderBase : ComputerDiscoveredByProviderBaseCore
	{
		protected ComputerDiscoveredByProviderBase()
		{			
		}
	}
	
	#region ComputerDiscoveredByProviderBaseCore

	///<summary>
	/// This class is the base class for any <see cref="ComputerDiscoveredByProviderBase"/> implementation.
	/// </summary>
	public abstract class ComputerDiscoveredByProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredByKey>
	{		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>
		/// Returns true if operation suceeded.
		/// </returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks> 		
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredByKey key)
		{
			// Composite key overload unwraps to the single int primary key.
			return Delete(transactionManager, key.Cdb_primKey);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="cdb_primKey"> Primary key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 cdb_primKey)
		{
			// Passes a null TransactionManager, so the call is not tied to any caller-supplied
			// transaction.
			return Delete(null, cdb_primKey);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_primKey">Primary key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 cdb_primKey);
		
		#endregion Delete Methods

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		///		FK_ComputerDiscoveredBy_DiscoveryComputers
		/// </summary>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(System.Int32 cdb_CompRowID)
		{
			int count = -1;
			// Start 0 with page length int.MaxValue returns every matching row; the total count is
			// discarded.
			return GetByCdb_CompRowID(cdb_CompRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, System.Int32 cdb_CompRowID)
		{
			int count = -1;
			return GetByCdb_CompRowID(transactionManager, cdb_CompRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, System.Int32 cdb_CompRowID, int start, int pageLength)
		{
		int count = -1;
			return GetByCdb_CompRowID(transactionManager, cdb_CompRowID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		/// </summary>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(System.Int32 cdb_CompRowID, int start, int pageLength)
		{
			int count = -1;
			return GetByCdb_CompRowID(null, cdb_CompRowID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		/// </summary>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(System.Int32 cdb_CompRowID, int start, int pageLength, out int count)
		{
			return GetByCdb_CompRowID(null, cdb_CompRowID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, System.Int32 cdb_CompRowID, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		///		FK_ComputerDiscoveredBy_MethodSettings
		/// </summary>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(System.Int32 cdb_MethodPK)
		{
			int count = -1;
			// Same all-rows shape as the computer lookup; only the filtering column differs.
			return GetByCdb_MethodPK(cdb_MethodPK, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, System.Int32 cdb_MethodPK)
		{
			int count = -1;
			return GetByCdb_MethodPK(transactionManager, cdb_MethodPK, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, System.Int32 cdb_MethodPK, int start, int pageLength)
		{
		int count = -1;
			return GetByCdb_MethodPK(transactionManager, cdb_MethodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		/// </summary>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(System.Int32 cdb_MethodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByCdb_MethodPK(null, cdb_MethodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		/// </summary>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(System.Int32 cdb_MethodPK, int start, int pageLength, out int count)
		{
			return GetByCdb_MethodPK(null, cdb_MethodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the FK_ComputerDiscoveredBy_MethodSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, System.Int32 cdb_MethodPK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredByKey key, int start, int pageLength)
		{
			// start and pageLength are forwarded unchanged even though a primary key lookup yields
			// at most one row.
			return GetByCdb_primKey(transactionManager, key.Cdb_primKey, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		///		PK__Computer__CE1F91B216E240B6
		/// </summary>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(System.Int32 cdb_primKey)
		{
			int count = -1;
			// Full-range paging with no TransactionManager; the count output is ignored.
			return GetByCdb_primKey(null, cdb_primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		/// </summary>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(System.Int32 cdb_primKey, int start, int pageLength)
		{
			int count =  -1;
			return GetByCdb_primKey(null, cdb_primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, System.Int32 cdb_primKey)
		{
			int count = -1;
			return GetByCdb_primKey(transactionManager, cdb_primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, System.Int32 cdb_primKey, int start, int pageLength)
		{
		int count = -1;
			return GetByCdb_primKey(transactionManager, cdb_primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		/// </summary>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(System.Int32 cdb_primKey, int start, int pageLength, out int count)
		{
			return GetByCdb_primKey(null, cdb_primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__Computer__CE1F91B216E240B6 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, System.Int32 cdb_primKey, int start, int pageLength, out int count);

		#endregion Get By Index Functions
		
		#region Fill DataReader Methods
		
		/// <summary>
		///		Fills a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{ComputerDiscoveredBy}"/> from a <see cref="IDataReader"/> 
		///		for the paged collection.
		/// </summary>
		/// <remarks>
		///		Refills the collection.
		/// </remarks>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>The filled collection.</returns>
		public static TList<ComputerDiscoveredBy> Fill(IDataReader reader, TList<ComputerDiscoveredBy> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Reads and discards the first start rows; if the reader runs out first, the
				// collection is returned unchanged, so a start past the end gives an empty page.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			
			// The convenience overloads pass int.MaxValue here, which means read until the reader
			// is exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					string key = null;
				ComputerDiscoveredBy c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Tracking key is the type name, a bar and the primary key, e.g. cdb_primKey
					// 42 gives "ComputerDiscoveredBy|42"; a DBNull key becomes 0.
					key = new System.Text.StringBuilder("ComputerDiscoveredBy")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("cdb_primKey")) ? 0 : (System.Int32)reader["cdb_primKey"])).ToString();
					// With tracking enabled this can hand back an instance already tracked under
					// the same key, so loading the same row twice can yield one shared object.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<ComputerDiscoveredBy>(
					key.ToString(), // EntityTrackingKey
					"ComputerDiscoveredBy",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity instance
					DataRepository.Provider.EnableEntityTracking); // Should track entity?
				}
				else
				{
					// Without the entity factory no tracking key is built, so key stays null and
					// is stored as such below.
					c = new ComputerDiscoveredBy();
				}
				// Decides whether reader values overwrite the entity: always when tracking is off
				// or the entity is Added; with tracking on, PreserveChanges overwrites only
				// Unchanged entities so local edits survive, and DiscardChanges overwrites
				// Unchanged and Changed ones.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
						((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged || c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed)))))
				{
					// set the ITrackingCollection.SuppressEntityEvents property to true
					// to stop the entity from firing events when updating properties values
					c.SuppressEntityEvents = true;
					
					// Direct casts throw InvalidCastException on DBNull, so these four columns
					// must be non-null in the result set.
					c.Cdb_primKey = (System.Int32)reader["cdb_primKey"];
					c.Cdb_MethodPK = (System.Int32)reader["cdb_MethodPK"];
					c.Cdb_CompRowID = (System.Int32)reader["cdb_CompRowID"];
					c.Cdb_CurrentlyFound = (System.Boolean)reader["cdb_CurrentlyFound"];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the baseline so they are not reported as
					// edits; events are still suppressed here and are re-enabled only afterwards.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}

				// Added even when the condition above skipped the refresh, so a preserved entity
				// keeps its in-memory values in the page.
				rows.Add(c);
			}
			
			return rows;
		}
		#endregion
		
		#region RefreshEntity
		
		/// <summary>
		/// 	Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing the new property values for the entity.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity)
		{
			// Only the first row is used; an empty reader leaves the entity untouched and does not
			// call AcceptChanges.
			if (!reader.Read())
				return;
			
			// Same non-null requirement as in Fill: a DBNull column makes the cast throw.
			entity.Cdb_primKey = (System.Int32)reader["cdb_primKey"];
			entity.Cdb_MethodPK = (System.Int32)reader["cdb_MethodPK"];
			entity.Cdb_CompRowID = (System.Int32)reader["cdb_CompRowID"];
			entity.Cdb_CurrentlyFound = (System.Boolean)reader["cdb_CurrentlyFound"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance containing the new property values for the entity.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity)
		{
			// Takes the first row of the first table; an empty DataSet makes this throw rather
			// than return quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Cdb_primKey = (System.Int32)dataRow["cdb_primKey"];
			entity.Cdb_MethodPK = (System.Int32)dataRow["cdb_MethodPK"];
			entity.Cdb_CompRowID = (System.Int32)dataRow["cdb_CompRowID"];
			entity.Cdb_CurrentlyFound = (System.Boolean)dataRow["cdb_CurrentlyFound"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		///  Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		///  property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Use this method to load the <see cref="IEntity"/> object based off the value of the DeepLoadType enumeration.
		///  Deep Loading with object hierarchies loads the various child object properties of type TList{entity}
		///  that are contained by this instance based on certain rules.
		///  <para>
		///  Use the DeepLoadType enumeration to either Include/Exclude certain object types when Deep Loading.
		///  When using <c>DeepLoadType.IncludeChildren</c>, you must pass in a Type Array ref for the <paramref name="innerList"/> parameter 
		///  that contains the Type objects to include when deep loading.  
		///  If you use <c>DeepLoadType.ExcludeChildren</c>, you must also pass in 
		///  a Type Array ref that contains the Type objects to exclude when deep loading.
		///  </para>
		///  A Type array is required because you can also specify deep loading on child properties N more levels.
		/// </remarks>        
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance to load.</param>
		/// <param name="deep">
		/// 		if true then Deep Load the Child property collections of type TList{entity} within the entity 
		///			for the default N level deep as specified by the <see cref="DataRepositoryProvider.DeepLoadDepth"/> property.
		///		If N level deep is not enough, you should use the override that allows you to pass in a 
		///		<see cref="Type"/> array to specifying the exact child entity to deep load.
		///		</param>
		/// <param name="deepLoadType">
		/// 	<see cref="DeepLoadType"/> Enumeration to Include/Exclude MergeLoad Child Properties
		///		from Loading as specified by the <paramref name="deep"/> flag.  If property is of type <i>Custom</i>
		///		then property will always be skipped as part of deep loading.
		///	</param>
		/// <param name="childTypes">Type array of type child property to include or exclude depending on
		///	<paramref name="deepLoadType"/> operation.</param>
		/// <param name="innerList">
		///	<see cref="DeepSession"/> instance of type Hashtable that is used internally to during object graph creation
		///	to indicate that an Entity object with a certain key value has already been created and does not need to be
		/// refetched from the database.  Only pass null values to this parameter is you are calling in from your own code, otherwise
		/// DataAccess Layer code will handle when to pass a live object to this parameter.
		///	</param>
		/// <exception cref="ArgumentNullException">The <paramref name="childTypes"/> array object must not be null in order to 
		///	use Include/Exclude DeepLoadType enumeration values.</exception>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op rather than an error.
			if (entity == null)
				return;

			#region Cdb_CompRowIDSource	-	DiscoveryComputers
			// Loads the parent computer only when the navigation property is still null, so a
			// parent already assigned by the caller is never replaced.
			if (CanDeepLoad(entity, "DiscoveryComputers|Cdb_CompRowIDSource", deepLoadType, innerList) 
				&& entity.Cdb_CompRowIDSource == null)
			{
				object[] pkItems = new object[1];
				// The foreign key value is the single primary-key item of the parent, used to look
				// for an already tracked instance before querying the database.
				pkItems[0] = entity.Cdb_CompRowID;
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.Cdb_CompRowIDSource = tmpEntity;
				else
					entity.Cdb_CompRowIDSource = DataRepository.DiscoveryComputersProvider.GetByCo_CompRowID(transactionManager, entity.Cdb_CompRowID);
				
				// innerList is dereferenced here, so a non-null DeepSession is required whenever
				// deep is true and a parent was found.
				if (deep && entity.Cdb_CompRowIDSource != null)
				{
					// SkipChildren is set while descending into the parent so its child
					// collections are not loaded again, then cleared; if the nested DeepLoad
					// throws, it stays set.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryComputersProvider.DeepLoad(transactionManager, entity.Cdb_CompRowIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
	
			#endregion Cdb_CompRowIDSource
			#region Cdb_MethodPKSource	-	MethodSettings
			// Same pattern for the method settings parent: skipped when already assigned, tracked
			// instance preferred over a query.
			if (CanDeepLoad(entity, "MethodSettings|Cdb_MethodPKSource", deepLoadType, innerList) 
				&& entity.Cdb_MethodPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.Cdb_MethodPK;
				Obrefen.CWW.DiscoveryDb.Entities.MethodSettings tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.Cdb_MethodPKSource = tmpEntity;
				else
					entity.Cdb_MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.Cdb_MethodPK);
				
				if (deep && entity.Cdb_MethodPKSource != null)
				{
					// Same SkipChildren bracket as for the computer parent, with the same effect
					// if the nested call throws.
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.Cdb_MethodPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
	
			#endregion Cdb_MethodPKSource
			
			
			//Fire Deep Load Events
			Dictionary<string, KeyValuePair<Delegate, object>> data = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in data.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value); 
			}
		}
		
		/// <summary>
		///  Deep Save the <see cref="IEntity"/> object graph with criteria based of the child
		///  property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///  Use this method to save the <see cref="IEntity"/> object based off the value of the DeepSaveType enumeration.
		///  Deep Saveing with object hierarchies saves the various child object properties of type TList{entity}
		///  that are contained by this instance based on certain rules. This method does not commit
		///  any data to the database.
		///  <para>
		///  Use the DeepSaveType enumeration to either Include/Exclude certain object types when Deep Loading.
		///  When using <c>DeepSaveType.IncludeChildren</c>, you must pass in a Type Array ref for the <paramref name="childTypes"/> parameter 
		///  that contains the Type objects in the object graph to include when deep saving.  
		///  If you use <c>DeepSaveType.ExcludeChildren</c>, you must also pass in 
		///  a Type Array ref that contains the Type objects in the object graph to exclude when deep saving.
		///  </para>
		///  A Type array is required because you can also specify deep saving on child properties N more levels.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance to save.</param>
		/// <param name="deepSaveType">
		/// 	<see cref="DeepSaveType"/> Enumeration to Include/Exclude MergeSave Child Properties
		///		from Saveing as specified for the <paramref name="childTypes"/> parameter.  If property is of type <i>Custom</i>
		///		transaction manager will always be passed as part of the method call.
		///	</param>
		/// <param name="childTypes">Type array of type child property to include or exclude depending on
		///	<paramref name="deepSaveType"/> operation.</param>
		/// <param name="innerList">
		///	<see cref="DeepSession"/> instance of type Hashtable that is used internally to during object graph creation
		///	to indicate that an Entity object with a certain key value has already been created and does not need to be
		/// refetched from the database.  Only pass null values to this parameter is you are calling in from your own code, otherwise
		/// DataAccess Layer code will handle when to pass a live object to this parameter.
		///	</param>
		/// <exception cref="ArgumentNullException">The <paramref name="childTypes"/> array object must not be null in order to 
		///	use Include/Exclude DeepSaveType enumeration values.</exception>
		/// <returns>A boolean indicating if the <see cref="IEntity"/> graph saved successfully.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;


			#region Cdb_CompRowIDSource
			// Parents are saved before this row so their keys are final when copied into the
			// foreign key columns; saving this row first would write the old key values.
			if (CanDeepSave(entity, "DiscoveryComputers|Cdb_CompRowIDSource", deepSaveType, innerList) 
				&& entity.Cdb_CompRowIDSource != null)
			{
				DataRepository.DiscoveryComputersProvider.Save(transactionManager, entity.Cdb_CompRowIDSource);
				// Copies the parent key back after its save, which matters when the save assigns
				// or changes that key.
				entity.Cdb_CompRowID = entity.Cdb_CompRowIDSource.Co_CompRowID;
			}
			#endregion 
			
			#region Cdb_MethodPKSource
			if (CanDeepSave(entity, "MethodSettings|Cdb_MethodPKSource", deepSaveType, innerList) 
				&& entity.Cdb_MethodPKSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.Cdb_MethodPKSource);
				// Same key copy-back for the method settings parent.
				entity.Cdb_MethodPK = entity.Cdb_MethodPKSource.PrimKey;
			}
			#endregion 
			
			
			//Save/Update current Entity
			#region ComputerDiscoveredBy
			Save(transactionManager, entity);
			#endregion
			
			// Fire the DeepSaved Event
			Dictionary<System.Delegate, object> data = new Dictionary<System.Delegate, object>();
			foreach(KeyValuePair<System.Delegate, object> pair in data)
			{
				pair.Key.DynamicInvoke((object[])pair.Value); 
			}

			return true;
		}
		#endregion DeepLoad Methods
    } // End ComputerDiscoveredByProviderBaseCore
		
	#endregion ComputerDiscoveredByProviderBaseCore
}
