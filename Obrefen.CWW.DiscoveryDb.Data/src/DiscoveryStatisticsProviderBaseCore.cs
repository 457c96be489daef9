using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryStatisticsProviderBase"/> implementation.
	/// The base implementation is housed in the <see cref="DiscoveryStatisticsProviderBaseCore" /> class.
	///</summary>
	public abstract class DiscoveryStatisticsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatisticsKey>
	{	
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatisticsKey key)
		{
			// Only PrimKey identifies a row, so a key delete reduces to the int overload.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int primKey)
		{
			// A null transaction manager leaves the choice of connection to the concrete provider.
			return Delete(null, primKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);
		
		#endregion
	
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public TList<DiscoveryStatistics> GetByMethodPK(int methodPK)
		{
			// Start 0 with a page length of int.MaxValue reads every matching row; the count out
			// value is thrown away.
			int count = -1;
			return GetByMethodPK(methodPK, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, int methodPK)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public TList<DiscoveryStatistics> GetByMethodPK(int methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public TList<DiscoveryStatistics> GetByMethodPK(int methodPK, int start, int pageLength, out int count)
		{
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public abstract TList<DiscoveryStatistics> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimarKey_Discovery_Statistics index.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics Get(TransactionManager transactionManager, DiscoveryStatisticsKey key, int start, int pageLength)
		{
			// Start and pageLength are passed on unchanged, so a start past the first row can
			// return no entity even though the key exists.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="primKey"></param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(int primKey)
		{
			int count = -1;
			// Start 0 and int.MaxValue read the whole result; at most one row should match the
			// primary key.
			return GetByPrimKey(null, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(int primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, int primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(int primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey_DiscoveryStatistics index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks></remarks>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DiscoveryStatistics&gt; From a DataReader
		/// </summary>
		/// <param name="reader">The data reader object.</param>
		/// <param name="rows">Collection of entities that will be filled.</param>
		/// <param name="start">The row number to start reading</param>
		/// <param name="pageLength">The number of rows to read.</param>
		/// <returns>TList&lt;DiscoveryStatistics&gt;</returns>
		public static TList<DiscoveryStatistics> Fill(IDataReader reader, TList<DiscoveryStatistics> rows, int start, int pageLength)
		{			
			// skip the initial indexes
			for (int i = 0; i < start; i++)
			{
				// Skipped rows are consumed from the reader; if the reader runs out first, the
				// list is returned unchanged. For example, start 10 on a 4-row result adds
				// nothing.
				if (!reader.Read()) 
					return rows; // not enough rows, just return
			}		
			
			// At most pageLength rows are added after the skip, so start 5 with pageLength 3 takes
			// rows 6 to 8.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read()) 
					break; // we are done
			
				#region Create new instance
				string key = null;
				DiscoveryStatistics c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "DiscoveryStatistics|" followed by PrimKey, for example
					// "DiscoveryStatistics|42", and a null PrimKey maps to 0. This is how repeated
					// reads of one row resolve to the same tracked instance.
					key = new System.Text.StringBuilder("DiscoveryStatistics")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))? 0 : (System.Int32)reader["PrimKey"]).ToString();
					// LocateOrCreate may return an entity that is already tracked, so the guard
					// below decides whether its values get overwritten.
					c = EntityManager.LocateOrCreate<DiscoveryStatistics>(
					key.ToString(), // EntityTrackingKey
					"DiscoveryStatistics",	//Creational Type					
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the entity factory, key stays null, and that null is what gets
					// written to EntityTrackingKey below.
					c = new DiscoveryStatistics();
				}
				#endregion

				// Columns are copied when tracking is off, when the entity is new, when
				// PreserveChanges applies and the entity is unchanged, or when DiscardChanges
				// applies and the entity is unchanged or changed. Otherwise the tracked entity
				// keeps its values, and its local edits survive, though it is still added to rows.
				if (
					!DataRepository.Provider.EnableEntityTracking || 
					c.EntityState == EntityState.Added || 
					(
						DataRepository.Provider.EnableEntityTracking && 
						(
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						)
					)
				)
				{
					// Events are suppressed during the bulk copy so that loading does not raise
					// per-property change notifications.
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.MethodPK = (System.Int32)reader["MethodPK"];
					// The direct casts expect the non-nullable columns never to be DBNull; a null
					// there throws InvalidCastException. Only StartDate, EndDate,
					// AppRequestPrimKey and HopCount are checked for DBNull.
					c.StatisticsName = (System.String)reader["StatisticsName"];
					c.IsRunning = (System.Boolean)reader["IsRunning"];
					c.StartDate = (reader.IsDBNull(reader.GetOrdinal("StartDate")))?null:(System.DateTime?)reader["StartDate"];
					c.EndDate = (reader.IsDBNull(reader.GetOrdinal("EndDate")))?null:(System.DateTime?)reader["EndDate"];
					c.PercentComplete = (System.Int32)reader["PercentComplete"];
					c.StatusCode = (System.Int32)reader["StatusCode"];
					// The reader uses column names such as "cntAttempted" while the properties are
					// Cnt..., so renaming either side breaks the mapping.
					c.CntAttempted = (System.Int32)reader["cntAttempted"];
					c.CntDevicesFound = (System.Int32)reader["cntDevicesFound"];
					c.CntNewDevices = (System.Int32)reader["cntNewDevices"];
					c.CntDevicesChanged = (System.Int32)reader["cntDevicesChanged"];
					c.CntPrintersFound = (System.Int32)reader["cntPrintersFound"];
					c.CntNewPrinters = (System.Int32)reader["cntNewPrinters"];
					c.CntPrinterChanged = (System.Int32)reader["cntPrinterChanged"];
					c.CntNewComputers = (System.Int32)reader["cntNewComputers"];
					c.CntComputersFound = (System.Int32)reader["cntComputersFound"];
					c.CntBasicComputerFetches = (System.Int32)reader["cntBasicComputerFetches"];
					c.CntDetailedComputerFetches = (System.Int32)reader["cntDetailedComputerFetches"];
					c.CntSubnetsFound = (System.Int32)reader["cntSubnetsFound"];
					c.CntServersFound = (System.Int32)reader["cntServersFound"];
					// AppRequestPrimKey is read as a 64-bit value, so the column must be bigint;
					// unboxing an int here would throw.
					c.AppRequestPrimKey = (reader.IsDBNull(reader.GetOrdinal("AppRequestPrimKey")))?null:(System.Int64?)reader["AppRequestPrimKey"];
					c.HopCount = (reader.IsDBNull(reader.GetOrdinal("HopCount")))?null:(System.Int32?)reader["HopCount"];
					c.CntMacChanges = (System.Int32)reader["cntMacChanges"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity unchanged, so it is not saved
					// back as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the guard skipped the copy, so the list always
				// holds one item per row read.
				rows.Add(c);
			#region Eof Reader
			}
			#endregion
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryStatistics"/> object from the <see cref="SqlDataReader"/>.
		/// </summary>
		/// <remarks>
		/// Refreshes the <see cref="DiscoveryStatistics"/> object from the <see cref="SqlDataReader"/>.
		/// </remarks>
		/// <param name="reader">The SqlDataReader object to retrieve values from.</param>
		/// <param name="entity">The to be refreshed <see cref="DiscoveryStatistics"/> object.</param>
		public static void RefreshEntity(IDataReader reader, DiscoveryStatistics entity)
		{
			// Only the first row is used; an empty reader leaves the entity untouched and does not
			// call AcceptChanges.
			if (!reader.Read()) 
				return; // we are done

			// Unlike Fill, events are not suppressed here, so each assignment can raise change
			// notifications.
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.MethodPK = (System.Int32)reader["MethodPK"];
			entity.StatisticsName = (System.String)reader["StatisticsName"];
			entity.IsRunning = (System.Boolean)reader["IsRunning"];
			entity.StartDate = (reader.IsDBNull(reader.GetOrdinal("StartDate")))?null:(System.DateTime?)reader["StartDate"];
			entity.EndDate = (reader.IsDBNull(reader.GetOrdinal("EndDate")))?null:(System.DateTime?)reader["EndDate"];
			entity.PercentComplete = (System.Int32)reader["PercentComplete"];
			entity.StatusCode = (System.Int32)reader["StatusCode"];
			entity.CntAttempted = (System.Int32)reader["cntAttempted"];
			entity.CntDevicesFound = (System.Int32)reader["cntDevicesFound"];
			entity.CntNewDevices = (System.Int32)reader["cntNewDevices"];
			entity.CntDevicesChanged = (System.Int32)reader["cntDevicesChanged"];
			entity.CntPrintersFound = (System.Int32)reader["cntPrintersFound"];
			entity.CntNewPrinters = (System.Int32)reader["cntNewPrinters"];
			entity.CntPrinterChanged = (System.Int32)reader["cntPrinterChanged"];
			entity.CntNewComputers = (System.Int32)reader["cntNewComputers"];
			entity.CntComputersFound = (System.Int32)reader["cntComputersFound"];
			entity.CntBasicComputerFetches = (System.Int32)reader["cntBasicComputerFetches"];
			entity.CntDetailedComputerFetches = (System.Int32)reader["cntDetailedComputerFetches"];
			entity.CntSubnetsFound = (System.Int32)reader["cntSubnetsFound"];
			entity.CntServersFound = (System.Int32)reader["cntServersFound"];
			entity.AppRequestPrimKey = (reader.IsDBNull(reader.GetOrdinal("AppRequestPrimKey")))?null:(System.Int64?)reader["AppRequestPrimKey"];
			entity.HopCount = (reader.IsDBNull(reader.GetOrdinal("HopCount")))?null:(System.Int32?)reader["HopCount"];
			entity.CntMacChanges = (System.Int32)reader["cntMacChanges"];
			// The refreshed values become the new baseline, so the entity reads as unchanged after
			// a save round trip.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryStatistics"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The DataSet containing new column values.</param>
		/// <param name="entity">The to be refreshed <see cref="DiscoveryStatistics"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, DiscoveryStatistics entity)
		{
			// This expects at least one table with at least one row; an empty DataSet throws
			// instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.MethodPK = (System.Int32)dataRow["MethodPK"];
			entity.StatisticsName = (System.String)dataRow["StatisticsName"];
			entity.IsRunning = (System.Boolean)dataRow["IsRunning"];
			// DataRow yields DBNull.Value for nulls, which Convert.IsDBNull detects before the
			// nullable cast.
			entity.StartDate = (Convert.IsDBNull(dataRow["StartDate"]))?null:(System.DateTime?)dataRow["StartDate"];
			entity.EndDate = (Convert.IsDBNull(dataRow["EndDate"]))?null:(System.DateTime?)dataRow["EndDate"];
			entity.PercentComplete = (System.Int32)dataRow["PercentComplete"];
			entity.StatusCode = (System.Int32)dataRow["StatusCode"];
			entity.CntAttempted = (System.Int32)dataRow["cntAttempted"];
			entity.CntDevicesFound = (System.Int32)dataRow["cntDevicesFound"];
			entity.CntNewDevices = (System.Int32)dataRow["cntNewDevices"];
			entity.CntDevicesChanged = (System.Int32)dataRow["cntDevicesChanged"];
			entity.CntPrintersFound = (System.Int32)dataRow["cntPrintersFound"];
			entity.CntNewPrinters = (System.Int32)dataRow["cntNewPrinters"];
			entity.CntPrinterChanged = (System.Int32)dataRow["cntPrinterChanged"];
			entity.CntNewComputers = (System.Int32)dataRow["cntNewComputers"];
			entity.CntComputersFound = (System.Int32)dataRow["cntComputersFound"];
			entity.CntBasicComputerFetches = (System.Int32)dataRow["cntBasicComputerFetches"];
			entity.CntDetailedComputerFetches = (System.Int32)dataRow["cntDetailedComputerFetches"];
			entity.CntSubnetsFound = (System.Int32)dataRow["cntSubnetsFound"];
			entity.CntServersFound = (System.Int32)dataRow["cntServersFound"];
			entity.AppRequestPrimKey = (Convert.IsDBNull(dataRow["AppRequestPrimKey"]))?null:(System.Int64?)dataRow["AppRequestPrimKey"];
			entity.HopCount = (Convert.IsDBNull(dataRow["HopCount"]))?null:(System.Int32?)dataRow["HopCount"];
			entity.CntMacChanges = (System.Int32)dataRow["cntMacChanges"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods

		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the <see cref="IEntity"/> object based on the <see cref="DeepLoadType"/> specified.
		/// An example of Deep Loading would be if you have a Person object, and you want to load all of the 
		/// Orders, and OrderLineItems for those orders that do not have their properties loaded based on the <see cref="DeepLoadType"/> method chosen, 
		/// you would call <see cref="DeepLoad(TransactionManager, IEntity, Boolean, DeepLoadType, Type[])"/> 
		/// method passing in the <see cref="DeepLoadType"/> method designating what objects you would like to have children and lookups loaded, 
		/// as well as the Types to use to <see cref="DeepLoadType"/> method to load for each level, and how many levels to fetch.
		/// </remarks>
		/// <param name="entity">A Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics object.</param>
		/// <param name="deep">
		/// Boolean. A flag to determines how to continue the <see cref="DeepLoad(TransactionManager, IEntity, Boolean, DeepLoadType, Type[])"/> method 
		/// at the next level. If a property has already been loaded, this flag determines whether 
		/// the already loaded property's children and lookups are loaded from the database. A value of <c>false</c>
		/// will not load a loaded property's chidren a values of <c>true</c> will load a second
		/// version of a property's children and lookups into the object.
		/// </param>
		/// <param name="deepLoadType">Obrefen.CWW.DiscoveryDb.Data.DeepLoadType enumeration.</param>
		/// <param name="childTypes">Type array representing either child properties or lookups to retrieve.</param>		
		/// <remarks>
		/// When passing in array of child <see cref="Type"/> Array you can pass in any combination
		/// of 2-N types, so that it could have a different behavior lower in the chain, but +/-1 from the specified
		/// Types Entites in the graph will continue to retrieve children and lookups (in other words to walk the graph).
		/// </remarks>
		/// <example>
		/// _DiscoveryStatisticsProvider.DeepLoad(DiscoveryStatistics, <b>true</b>, DeepLoadType.IncludeChildren, typeof(TList&lt;DiscoveryStatistics&gt;), typeof(DiscoveryStatistics));
		/// </example>
		/// <exception cref="ArgumentNullException"><paramref name="childTypes"/> is <c>null</c></exception>
		/// <exception cref="ArgumentException"><paramref name="childTypes"/> is empty.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="innerList"/> is <c>null</c></exception>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored quietly and does not throw.
			if (entity == null)
			{
				return;
			}
		
			#region MethodSettings|MethodPKSource
			// The parent MethodSettings is loaded only when it is allowed for this session and not
			// already attached, so an existing MethodPKSource is never replaced.
			if (CanDeepLoad(entity, "MethodSettings|MethodPKSource", deepLoadType, innerList) && entity.MethodPKSource == null)
			{								
				object[] pkItems = new object[1];
				pkItems[0] = entity.MethodPK;
				// An instance already tracked under the MethodSettings key built from MethodPK is
				// reused before any database query is made.
				Obrefen.CWW.DiscoveryDb.Entities.MethodSettings tmpEntity = EntityManager.LocateEntity<MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
				{
					entity.MethodPKSource = tmpEntity;
				}
				else
				{
					// GetByPrimKey may find no row, so MethodPKSource can still be null after this
					// step.
					entity.MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.MethodPK);
				}
				
				if (deep && entity.MethodPKSource != null)
				{
					// SkipChildren is set around the recursive call to keep the parent load from
					// walking back down into its children, and it is reset afterward for the rest
					// of this session.
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.MethodPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
			
			// The dictionary is created empty here, so this loop never invokes anything.
			Dictionary<String, KeyValuePair<Delegate, object>> tmpMethods = new Dictionary<String, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> kvp in tmpMethods.Values)
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			return;			
		}	
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the <see cref="IEntity"/> object based on the <see cref="DeepSaveType"/> specified.		
		/// </remarks>
		/// <param name="transactionManager">Obrefen.CWW.DiscoveryDb.Data.Transactions.TransactionManager object</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics object.</param>
		/// <param name="deepSaveType">Obrefen.CWW.DiscoveryDb.Data.DeepSaveType enumeration.</param>
		/// <param name="childTypes">Type array of child types to deep save.</param>
		/// <exception cref="ArgumentNullException"><paramref name="childTypes"/> is <c>null</c></exception>
		/// <exception cref="ArgumentException"><paramref name="childTypes"/> is empty.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="innerList"/> is <c>null</c></exception>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)		
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
			{
				return false;
			}

			#region MethodSettings|MethodPKSource
			// The parent MethodSettings is saved first so that its PrimKey exists before the
			// foreign key is copied onto this entity.
			if (CanDeepSave(entity, "MethodSettings|MethodPKSource", deepSaveType, innerList) && entity.MethodPKSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.MethodPKSource);
				// MethodPK is synced from the saved parent, since a newly inserted parent's key is
				// known only after its save.
				entity.MethodPK = entity.MethodPKSource.PrimKey;
			}
			#endregion
	
			//Save Root Entity through Provider
			this.Save(transactionManager, entity);
	
			// As in DeepLoad, the dictionary is empty, so nothing runs after the root save.
			Dictionary<String, KeyValuePair<Delegate, object>> tmpMethods = new Dictionary<String, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> kvp in tmpMethods.Values)
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			return true;			
		}
		#endregion
	}
}
