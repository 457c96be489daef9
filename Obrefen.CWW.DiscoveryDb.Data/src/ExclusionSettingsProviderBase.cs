#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Data.App_Code;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ExclusionSettingsProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods ( CRUD ) for the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> entity.
	/// Use this class only if you can ensure that no entity tracking features will be required,
	/// otherwise <see cref="ExclusionSettingsProviderBase : ExclusionSettingsProviderBaseCore"/>.
	/// </summary>
	public abstract class ExclusionSettingsProviderBase : ExclusionSettingsProviderBaseCore
	{
		#region Fill Methods
		///<summary>
		/// Fills the list of Entities from the DataReader.
		///</summary>
		///<param name="reader">a <see cref="IDataReader"/> object.</param>
		///<param name="rows">A list of<see cref="ExclusionSettings"/> instances.</param>
		///<param name="start">Number of rows to skip.</param>
		///<param name="pageLength">Number of rows to fill.</param>
		///<returns>A list of <see cref="ExclusionSettings"/> instances.</returns>
		///<remarks><para>No paging techniques used here.</para></remarks>
		public new static Obrefen.CWW.DiscoveryDb.Entities.TList<ExclusionSettings> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<ExclusionSettings> rows, int start, int pageLength)
		{
			// fill the list
			ExclusionSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);

			// loop through the rows
			foreach (ExclusionSettings item in rows)
			{
				// Each row is post-processed after the base Fill, including rows that were not
				// refreshed because of the load policy. Those rows get their Comment re-converted
				// and their pending changes accepted.
				ConvertTwoQuoteToOne(item);
			}

			// The base Fill already added rows to this same list, so returning the argument
			// returns the filled result.
			return rows; // return the typed collection
		}
					
		#endregion
		
		/// <summary>
		/// Changes a double quote to a single quote
		/// </summary>
		/// <param name="entity"></param>
		private static void ConvertTwoQuoteToOne(ExclusionSettings entity)
		{
			// Suppressing events keeps the Comment rewrite from raising change notifications.
			entity.SuppressEntityEvents = true;
			entity.Comment = ConvertString.ConvertTwoQuoteToOne(entity.Comment);
			// AcceptChanges after the rewrite means the converted Comment is the baseline, not a
			// pending edit. This also discards any prior unsaved changes on a tracked entity.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		} // end method
	} // end class

	#region ExclusionSettingsProviderBaseCore
	
	///<summary>
	/// This class is the abstract base class for any <see cref="ExclusionSettingsProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods ( CRUD ) for the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> entity.
	/// Use this class only if you can ensure that no entity tracking features will be required,
	/// otherwise <see cref="ExclusionSettingsProviderBase : ExclusionSettingsProviderBaseCore"/>.
	/// </summary>
	public abstract class ExclusionSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettingsKey>
	{
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettingsKey key)
		{
			// The key object is reduced to its integer PrimKey for the abstract delete.
			return Delete(transactionManager, key.PrimKey);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// The null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, primKey);
		}
		#endregion Delete Methods
		
		#region Get By Index Functions
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettingsKey key, int start, int pageLength)
		{
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength );
		}


		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// This requests every row for the key from offset 0. The count is not returned to the
			// caller.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		#endregion
		
		#region Fill Methods
		/// <summary>
		///		Fills a list of <see cref="ExclusionSettingsProviderBase"/> class from the DataSource.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> reader.</param>
		/// <param name="rows">A list of <c>ExclusionSettings</c> class.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the filled list.</returns>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<ExclusionSettings> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<ExclusionSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipped rows consume reader positions. If the result has fewer rows than start,
				// the list comes back unchanged.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// A pageLength of int.MaxValue, as the key lookups use, reads every remaining row.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
							
				ExclusionSettings c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "ExclusionSettings|" followed by PrimKey, for example
					// "ExclusionSettings|7". A null PrimKey maps to 0.
					key = new System.Text.StringBuilder("ExclusionSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey"))? 0 : (System.Int32)reader["PrimKey"])).ToString();
					// With tracking on, an existing instance for the same key is reused rather
					// than created anew.
					c = EntityManager.LocateOrCreate<ExclusionSettings>(
					key.ToString(), // EntityTrackingKey
					"ExclusionSettings",	// Creational Type
					DataRepository.Provider.EntityCreationalFactoryType,	//Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
					c = new ExclusionSettings();
					
				// Values are copied only when tracking is off, the entity is Added, or the load
				// policy permits overwriting. Under PreserveChanges, a Changed entity keeps its
				// edits.
				if (!DataRepository.Provider.EnableEntityTracking ||
					(c.EntityState == EntityState.Added) ||
					(DataRepository.Provider.EnableEntityTracking &&
						(
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							||
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						)
					))
				{
					c.SuppressEntityEvents = true;

					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.ExcludeType = (System.Int32)reader["ExcludeType"];
					// StartAddrInt is read as a raw byte array. These casts throw on DBNull for
					// any column, including the optional-looking EndAddr, Mask and DnsName.
					c.StartAddrInt = (System.Byte[])reader["StartAddrInt"];
					c.StartAddr = (System.String)reader["StartAddr"];
					c.EndAddr = (System.String)reader["EndAddr"];
					c.Mask = (System.String)reader["Mask"];
					c.DnsName = (System.String)reader["DnsName"];
					c.Comment = (System.String)reader["Comment"];
					c.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
					// EntityTrackingKey is null when the entity factory is not used.
					c.EntityTrackingKey = key;
					// AcceptChanges must follow all the assignments so that the loaded state
					// counts as Unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy skipped the refresh.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			// Only one row is consumed. An empty reader leaves the entity as it was.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.ExcludeType = (System.Int32)reader["ExcludeType"];
			entity.StartAddrInt = (System.Byte[])reader["StartAddrInt"];
			entity.StartAddr = (System.String)reader["StartAddr"];
			entity.EndAddr = (System.String)reader["EndAddr"];
			entity.Mask = (System.String)reader["Mask"];
			entity.DnsName = (System.String)reader["DnsName"];
			entity.Comment = (System.String)reader["Comment"];
			entity.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region Refresh Methods
		
		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			// An empty table or DataSet throws here, because there is no guard on the row count.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)row["PrimKey"];
			entity.ExcludeType = (System.Int32)row["ExcludeType"];
			entity.StartAddrInt = (System.Byte[])row["StartAddrInt"];
			entity.StartAddr = (System.String)row["StartAddr"];
			entity.EndAddr = (System.String)row["EndAddr"];
			entity.Mask = (System.String)row["Mask"];
			entity.DnsName = (System.String)row["DnsName"];
			entity.Comment = (System.String)row["Comment"];
			entity.IPv6Prefix = (System.Int32)row["IPv6Prefix"];
			// No event suppression is applied here, so each assignment may raise notifications
			// before AcceptChanges.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettingsBase"/> object to load.</param>
		/// <param name="deep">Boolean. True to deep load child properties; false to shallow load the specified entity.</param>
		/// <param name="deepLoadType">
		/// Type of <see cref="DeepLoadType"/> for loading this Entity.
		/// It can be either one the DeepLoad methods must be inclusive or exclusive.
		/// </param>
		/// <param name="childTypes">Since we are working with an abstract collection, we need to specify the types that are to be excluded or included.</param>
		/// <param name="innerList">
		/// A strongly typed <see cref="TList&lt;T&gt;"/> of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IEntity"/> that is to be excluded from the DeepLoad. Necessary for N levels deep loading
		/// to implement Lazy Loading.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{ 
		    if (entity == null)
				return;
			// The dictionary is never populated, so no child loading takes place.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}			
            
		}

		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// The entity is saved before the child handles are processed. With none registered,
			// the method returns true after that single save.
			Save(transactionManager, entity);
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}			
			return true;
		}

		#endregion
	} // end class
	#endregion ExclusionSettingsProviderBaseCore
	#region ExclusionSettingsFilterBuilder

	/// <summary>
	/// Class that represents a FilterBuilder object.
	///	This class may be derived from by custom code to modify the underlying execution of the DataRepository  methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ExclusionSettingsFilterBuilder : SqlFilterBuilder<ExclusionSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsFilterBuilder"/> class.
		/// </summary>
		public ExclusionSettingsFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to 'true', ignore case; otherwise, case-sensitive.</param>
		public ExclusionSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to 'true', ignore case; otherwise, case-sensitive.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ExclusionSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	#endregion ExclusionSettingsFilterBuilder

	#region ExclusionSettingsParameterBuilder
	/// <summary>
	/// Represents a Parameter Builder object which helps build dynamic parameterize queries.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ExclusionSettingsParameterBuilder : ParameterizedSqlFilterBuilder<ExclusionSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsParameterBuilder"/> class.
		/// </summary>
		public ExclusionSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public ExclusionSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ExclusionSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	} // End Class
	#endregion ExclusionSettingsParameterBuilder
} // end namespace
