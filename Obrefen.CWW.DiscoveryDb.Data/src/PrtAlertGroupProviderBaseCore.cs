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
	/// This class is the base class for any <see cref="PrtAlertGroupProviderBase"/> implementation.
	/// It exposes methods which are derived from the stored procedures defined in the database.
	///</summary>
	///<remarks>
	///	The aspects of interacting with the actual storage device, in this case a database, are abstracted through this class.
	/// This allows the execution of database related operations without having to be concerned in the actual
	/// persistence mechanism which is used as the back-end.
	///</remarks>
	public abstract class PrtAlertGroupProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroupKey>
	{		
		#region Custom Methods
				
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="prtAlertGroup">. Primary Key.</param>
		/// <remarks>Deleta.</remarks>
		/// <returns>Returns true if operation successful else false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 prtAlertGroup);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <param name="start"> Row number at which to start reading. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(TransactionManager transactionManager, System.Int32 prtAlertGroup, int start, int pageLength, out int count);
		
		#endregion
		
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <remarks>Deleta.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to be deleted.</param>
		///<returns>Returns true if operation successful else false.</returns>		
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroupKey key)
		{
			// Unwraps the single-column key, so a delete by key object and a delete by raw int
			// reach the same abstract implementation.
			return Delete(transactionManager, key.PrtAlertGroup);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deleta.</remarks>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <returns>Returns true if operation successful else false.</returns>
		public bool Delete(System.Int32 prtAlertGroup)
		{
			// A null transaction manager runs the delete outside any caller transaction, so it
			// cannot be rolled back with other work.
			return Delete(null, prtAlertGroup);
		}
		
		#endregion Delete Methods
		
		#region GetByRKey
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroupKey key, int start, int pageLength)
		{
			// Forwards to the four-argument overload, whose discarded count means the total record
			// count is lost to callers of Get.
			return GetByPrtAlertGroup(transactionManager, key.PrtAlertGroup, start, pageLength);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(System.Int32 prtAlertGroup)
		{
			// The -1 only satisfies definite assignment, because the out parameter overwrites it
			// before it is read.
			int count = -1;
			// Start 0 with Int32.MaxValue as page length asks for every matching row, so no paging
			// limit applies.
			return GetByPrtAlertGroup(null, prtAlertGroup, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(System.Int32 prtAlertGroup, int start, int pageLength)
		{
			int count = -1;
			// Paging is passed through unchanged, and the total count the implementation reports
			// is thrown away.
			return GetByPrtAlertGroup(null, prtAlertGroup, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>This method uses the <see cref="Int32.MaxValue"/> for the page length.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(TransactionManager transactionManager, System.Int32 prtAlertGroup)
		{
			int count = -1;
			// Same unpaged read as the overload without a transaction, but it runs inside the
			// caller's transaction.
			return GetByPrtAlertGroup(transactionManager, prtAlertGroup, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(TransactionManager transactionManager, System.Int32 prtAlertGroup, int start, int pageLength)
		{
			int count = -1;
			// Keeps the caller's transaction and paging, and drops the count that the abstract
			// method reports.
			return GetByPrtAlertGroup(transactionManager, prtAlertGroup, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="prtAlertGroup">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup GetByPrtAlertGroup(System.Int32 prtAlertGroup, int start, int pageLength, out int count)
		{
			// The only convenience overload that hands the total count back to the caller.
			return GetByPrtAlertGroup(null, prtAlertGroup, start, pageLength, out count);
		}
				
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// Fill a TList&lt;PrtAlertGroup&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The DataReader reader holding the records.</param>
		/// <param name="rows">Collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fill.</param>
		/// <returns></returns>
		public static TList<PrtAlertGroup> Fill(IDataReader reader, TList<PrtAlertGroup> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++) 
			{
				// Skips rows one by one from the reader, because a forward-only reader cannot
				// seek; with start 3 the first three rows are read and dropped.
				if (!reader.Read()) 
				{
					// When start is past the end, the list comes back as it was passed in, with
					// nothing added and no error.
					return rows;	// not enough rows, just return
				}
			}

			// Rows are appended to the caller's list, so a list that already holds items keeps
			// them. A pageLength of zero or less adds nothing.
			for (int i = 0; i < pageLength; i++) 
			{
				// A short final page ends early; with 5 rows left and a pageLength of 10, only 5
				// are added.
				if (!reader.Read()) 
					break; // we are done
				
				// The key stays null when the entity factory is off, and that null is what gets
				// stored as EntityTrackingKey further down.
				string key = null;
				
				PrtAlertGroup c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name, then "|", then the id; id 42 gives
					// "PrtAlertGroup|42". A null id becomes 0, so every null-id row shares the key
					// "PrtAlertGroup|0".
					key = new System.Text.StringBuilder("PrtAlertGroup")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("prtAlertGroup")) ? 0 : (System.Int32)reader["prtAlertGroup"]).ToString()).ToString();
					// May hand back an instance that is already tracked rather than a new one, so
					// the same object can appear in several result lists.
					c = EntityManager.LocateOrCreate<PrtAlertGroup>(
					key.ToString(), // EntityTrackingKey
					"PrtAlertGroup",	//Underlying Entity															
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					c = new PrtAlertGroup();
				}
				
				// Decides whether the reader may overwrite the instance. Overwriting happens when
				// tracking is off, when the instance is newly added, when the policy is
				// PreserveChanges and the instance is Unchanged, or when the policy is
				// DiscardChanges and the instance is Unchanged or Changed. Otherwise the in-memory
				// edits are kept, and the object is still added to the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
					c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				   )
				{
					// Events are muted while the columns are copied in, so the load is not
					// reported as a series of user edits.
					c.SuppressEntityEvents = true;
					// The key column is cast with no null check, so a null key here throws, even
					// though the key string above allowed for one.
					c.PrtAlertGroup = (System.Int32)reader["prtAlertGroup"];
					// The original key is set to match the loaded key, so later updates locate the
					// row by the value read from the database.
					c.OriginalPrtAlertGroup = c.PrtAlertGroup;
					c.PrtAlertGroupType = (reader.IsDBNull(reader.GetOrdinal("prtAlertGroupType")))?null:(System.String)reader["prtAlertGroupType"];
					c.PrtAlertGroupDesc = (reader.IsDBNull(reader.GetOrdinal("prtAlertGroupDesc")))?null:(System.String)reader["prtAlertGroupDesc"];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline. It must come
					// after every field is set, or the entity would end up marked Changed.
					c.AcceptChanges();
					// Events are turned back on so that later edits by callers are reported again.
					c.SuppressEntityEvents = false;
				}
				// Added even when the guard skipped the refresh, so a tracked instance with
				// pending edits still comes back with its in-memory values.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="reader">The DataReader reader holding the records.</param>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup object.</param>
		public static void RefreshEntity(IDataReader reader, PrtAlertGroup entity)
		{
			// Reads only the first row. An empty reader leaves the entity untouched and raises no
			// error.
			if (!reader.Read())
				return;
			
			entity.PrtAlertGroup = (System.Int32)reader["prtAlertGroup"];
			// Setting the original key as well keeps the next update aimed at the row that was
			// just read.
			entity.OriginalPrtAlertGroup = (System.Int32)reader["prtAlertGroup"];
			entity.PrtAlertGroupType = (reader.IsDBNull(reader.GetOrdinal("prtAlertGroupType")))?null:(System.String)reader["prtAlertGroupType"];
			entity.PrtAlertGroupDesc = (reader.IsDBNull(reader.GetOrdinal("prtAlertGroupDesc")))?null:(System.String)reader["prtAlertGroupDesc"];
			// Clears the change state so the refreshed values count as persisted.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance.</param>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup object.</param>
		public static void RefreshEntity(DataSet dataSet, PrtAlertGroup entity)
		{
			// Only the first row of the first table is used, so an empty result set throws instead
			// of returning quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrtAlertGroup = (System.Int32)dataRow["prtAlertGroup"];
			entity.OriginalPrtAlertGroup = (System.Int32)dataRow["prtAlertGroup"];
			entity.PrtAlertGroupType = (Convert.IsDBNull(dataRow["prtAlertGroupType"]))?null:(System.String)dataRow["prtAlertGroupType"];
			entity.PrtAlertGroupDesc = (Convert.IsDBNull(dataRow["prtAlertGroupDesc"]))?null:(System.String)dataRow["prtAlertGroupDesc"];
			// Same baseline reset as the reader overload; the two overloads have to map the same
			// columns.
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
		/// <param name="entity"><see cref="PrtAlertGroup"/> object for which the property 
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
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// This entity has no related entities to load, so apart from the null check this
			// method does nothing.
			if (entity == null)
				return;
		}
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup object with criteria based of the child 
		/// property collections only N Level Deep based of DeepSaveType.
		/// </summary>
		/// <remarks>
		/// 	Use this method to Save the child property collections with the correct keys in the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup"/> object.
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
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup"/> object for which the property 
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
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as a failed save rather than raising an exception.
			if (entity == null)
				return false;

			// With no children to cascade to, a deep save is a plain save of this one row, and its
			// result is not checked before true is returned.
			Save(transactionManager, entity);
			
			return true;
		}
		#endregion
	} // end class
	
	#region PrtAlertGroupFilterBuilder
	
	/// <summary>
	/// Class to aid in the dynamic generation of SQL WHERE clauses for querying Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects.
	/// </summary>
	/// <remarks>
	/// To use this class, create an instance and call the <see cref="SqlFilterBuilder&lt;TColumnEnum&gt;.Append(SqlFilterParameter)"/> method to add filters to the collection. Pass the resulting filter to the Find-family method.
	/// </remarks>
	[CLSCompliant(true)]
	public class PrtAlertGroupFilterBuilder : SqlFilterBuilder<PrtAlertGroupColumn>
	{
	#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupFilterBuilder"/> class.
		/// </summary>
		public PrtAlertGroupFilterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
		public PrtAlertGroupFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
        /// <param name="useAnd">Indicates whether to use AND in predicate; otherwise, OR is used.</param>
        public PrtAlertGroupFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

	#endregion Constructors
	}
	
	#endregion PrtAlertGroupFilterBuilder
	
	#region PrtAlertGroupParameterBuilder
	
	/// <summary>
	/// Class to aid in the dynamic generation of SQL WHERE clauses for querying Obrefen.CWW.DiscoveryDb.Entities.PrtAlertGroup objects using a SqlParameter array.
	/// </summary>
	/// <remarks>
	/// To use this class, create an instance and call the <see cref="ParameterizedSqlFilterBuilder&lt;TColumnEnum&gt;.Append(SqlFilterParameter)"/> method to add filters to the collection. Pass the resulting array of parameters to the Find-family method.
	/// </remarks>
	[CLSCompliant(true)]
	public class PrtAlertGroupParameterBuilder : ParameterizedSqlFilterBuilder<PrtAlertGroupColumn>
	{
	#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupParameterBuilder"/> class.
		/// </summary>
		public PrtAlertGroupParameterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
		public PrtAlertGroupParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="PrtAlertGroupParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Indicates whether to ignore case or not.</param>
        /// <param name="useAnd">Indicates whether to use AND in predicate; otherwise, OR is used.</param>
        public PrtAlertGroupParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

	#endregion Constructors
	}
	
	#endregion PrtAlertGroupParameterBuilder
}
