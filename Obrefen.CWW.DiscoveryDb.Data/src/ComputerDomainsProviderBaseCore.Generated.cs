using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for data access of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> entity.
	///</summary>
	public abstract partial class ComputerDomainsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainsKey>
	{		
				
		#region Fill Methods		

		/// <summary>
		/// Fill the entity collection based on the values in the reader.
		/// </summary>
		/// <remarks>
		/// The reader will position to the next record after reading fills the given collection
		/// until the the number of records indicated by pageLength are read or reader.Read() 
		/// would equal to false.
		///</remarks>
		/// <param name="reader">An open <see cref="IDataReader"/>.</param>
		/// <param name="rows">A collection implementing the <see cref="TList{ComputerDomains}"/></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">The number of records to load, this allows for paging support</param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains> rows, int start, int pageLength)
		{
			// skip the rows before the start boundry
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out before start, the collection comes back unchanged with no
				// rows added.
				if (!reader.Read())
				{
					return rows;
				}
			}

			// Example: start 20 and pageLength 10 skip rows 0 to 19 and read rows 20 to 29,
			// stopping sooner if the reader ends.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break;
				}

				string key = null;
				Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name plus the row id, so one database row maps
					// to one cached instance; a null id would map to id 0.
					key = new System.Text.StringBuilder("ComputerDomains")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("do_DomRowID")))?(int)0:(System.Int32)reader["do_DomRowID"]).ToString();
					c = EntityManager.LocateOrCreate<ComputerDomains>(
					key.ToString(), // EntityTrackingKey
					"ComputerDomains",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
					}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains();
				}
				
				// Column values are copied only when tracking is off, the instance is new, or the
				// load policy allows overwriting; with PreserveChanges a changed entity keeps its
				// unsaved edits.
				if (!DataRepository.Provider.EnableEntityTracking || 
					c.EntityState == EntityState.Added
					||
					(DataRepository.Provider.EnableEntityTracking && 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					||
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && 
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
				{
					// Events are suppressed so the assignments below do not mark the entity as
					// changed or notify listeners.
					c.SuppressEntityEvents = true;
					// Non-nullable columns are cast directly, so a database null here throws an
					// InvalidCastException.
					c.Do_DomRowID = (System.Int32)reader["do_DomRowID"];
					c.Do_DomName = (reader.IsDBNull(reader.GetOrdinal("do_DomName")))?null:(System.String)reader["do_DomName"];
					c.Do_FQDNSDomName = (reader.IsDBNull(reader.GetOrdinal("do_FQDNSDomName")))?null:(System.String)reader["do_FQDNSDomName"];
					c.Do_ManagedDom = (System.Boolean)reader["do_ManagedDom"];
					c.Do_NewManagedDom = (System.Boolean)reader["do_NewManagedDom"];
					c.Do_TrueNetworkDom = (System.Boolean)reader["do_TrueNetworkDom"];
					c.Do_DomStatusCode = (System.Int32)reader["do_DomStatusCode"];
					c.Do_LastAttemptComm = (reader.IsDBNull(reader.GetOrdinal("do_LastAttemptComm")))?null:(System.DateTime?)reader["do_LastAttemptComm"];
					c.Do_LastComm = (reader.IsDBNull(reader.GetOrdinal("do_LastComm")))?null:(System.DateTime?)reader["do_LastComm"];
					c.Do_ActiveDirectory = (reader.IsDBNull(reader.GetOrdinal("do_ActiveDirectory")))?null:(System.Boolean?)reader["do_ActiveDirectory"];
					c.Do_Trusted = (reader.IsDBNull(reader.GetOrdinal("do_Trusted")))?null:(System.Boolean?)reader["do_Trusted"];
					c.Do_Trusting = (reader.IsDBNull(reader.GetOrdinal("do_Trusting")))?null:(System.Boolean?)reader["do_Trusting"];
					c.Do_NewCompDiscovered = (reader.IsDBNull(reader.GetOrdinal("do_NewCompDiscovered")))?null:(System.Int32?)reader["do_NewCompDiscovered"];
					c.Do_CompChangedDom = (reader.IsDBNull(reader.GetOrdinal("do_CompChangedDom")))?null:(System.Int32?)reader["do_CompChangedDom"];
					c.Do_CompRemFromDom = (reader.IsDBNull(reader.GetOrdinal("do_CompRemFromDom")))?null:(System.Int32?)reader["do_CompRemFromDom"];
					// The key is still null when the entity factory is not used, so such instances
					// carry no tracking key.
					c.EntityTrackingKey = key;
					// The freshly read values become the baseline, leaving the entity in the
					// Unchanged state.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				// The entity is added even when the load policy skipped the copy, so callers
				// receive the tracked instance as it stands.
				rows.Add(c);
			}
			return rows;
		}		
		#endregion	
				
		#region RefreshEntity from provided DataSet
		
		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> instance.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains entity)
		{
			// With no row to read the entity is left untouched, with no error.
			if (!reader.Read()) return;
			
			entity.Do_DomRowID = (System.Int32)reader["do_DomRowID"];
			entity.Do_DomName = (reader.IsDBNull(reader.GetOrdinal("do_DomName")))?null:(System.String)reader["do_DomName"];
			entity.Do_FQDNSDomName = (reader.IsDBNull(reader.GetOrdinal("do_FQDNSDomName")))?null:(System.String)reader["do_FQDNSDomName"];
			entity.Do_ManagedDom = (System.Boolean)reader["do_ManagedDom"];
			entity.Do_NewManagedDom = (System.Boolean)reader["do_NewManagedDom"];
			entity.Do_TrueNetworkDom = (System.Boolean)reader["do_TrueNetworkDom"];
			entity.Do_DomStatusCode = (System.Int32)reader["do_DomStatusCode"];
			entity.Do_LastAttemptComm = (reader.IsDBNull(reader.GetOrdinal("do_LastAttemptComm")))?null:(System.DateTime?)reader["do_LastAttemptComm"];
			entity.Do_LastComm = (reader.IsDBNull(reader.GetOrdinal("do_LastComm")))?null:(System.DateTime?)reader["do_LastComm"];
			entity.Do_ActiveDirectory = (reader.IsDBNull(reader.GetOrdinal("do_ActiveDirectory")))?null:(System.Boolean?)reader["do_ActiveDirectory"];
			entity.Do_Trusted = (reader.IsDBNull(reader.GetOrdinal("do_Trusted")))?null:(System.Boolean?)reader["do_Trusted"];
			entity.Do_Trusting = (reader.IsDBNull(reader.GetOrdinal("do_Trusting")))?null:(System.Boolean?)reader["do_Trusting"];
			entity.Do_NewCompDiscovered = (reader.IsDBNull(reader.GetOrdinal("do_NewCompDiscovered")))?null:(System.Int32?)reader["do_NewCompDiscovered"];
			entity.Do_CompChangedDom = (reader.IsDBNull(reader.GetOrdinal("do_CompChangedDom")))?null:(System.Int32?)reader["do_CompChangedDom"];
			entity.Do_CompRemFromDom = (reader.IsDBNull(reader.GetOrdinal("do_CompRemFromDom")))?null:(System.Int32?)reader["do_CompRemFromDom"];
			// The refreshed values are accepted so they do not count as pending changes.
			entity.AcceptChanges();
		}
		
		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains entity)
		{
			// Only the first row of the first table is used; an empty result throws an
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Do_DomRowID = (System.Int32)dataRow["do_DomRowID"];
			entity.Do_DomName = Convert.IsDBNull(dataRow["do_DomName"]) ? null : (System.String)dataRow["do_DomName"];			
			entity.Do_FQDNSDomName = Convert.IsDBNull(dataRow["do_FQDNSDomName"]) ? null : (System.String)dataRow["do_FQDNSDomName"];			
			entity.Do_ManagedDom = (System.Boolean)dataRow["do_ManagedDom"];
			entity.Do_NewManagedDom = (System.Boolean)dataRow["do_NewManagedDom"];
			entity.Do_TrueNetworkDom = (System.Boolean)dataRow["do_TrueNetworkDom"];
			entity.Do_DomStatusCode = (System.Int32)dataRow["do_DomStatusCode"];
			entity.Do_LastAttemptComm = Convert.IsDBNull(dataRow["do_LastAttemptComm"]) ? null : (System.DateTime?)dataRow["do_LastAttemptComm"];			
			entity.Do_LastComm = Convert.IsDBNull(dataRow["do_LastComm"]) ? null : (System.DateTime?)dataRow["do_LastComm"];			
			entity.Do_ActiveDirectory = Convert.IsDBNull(dataRow["do_ActiveDirectory"]) ? null : (System.Boolean?)dataRow["do_ActiveDirectory"];			
			entity.Do_Trusted = Convert.IsDBNull(dataRow["do_Trusted"]) ? null : (System.Boolean?)dataRow["do_Trusted"];			
			entity.Do_Trusting = Convert.IsDBNull(dataRow["do_Trusting"]) ? null : (System.Boolean?)dataRow["do_Trusting"];			
			entity.Do_NewCompDiscovered = Convert.IsDBNull(dataRow["do_NewCompDiscovered"]) ? null : (System.Int32?)dataRow["do_NewCompDiscovered"];			
			entity.Do_CompChangedDom = Convert.IsDBNull(dataRow["do_CompChangedDom"]) ? null : (System.Int32?)dataRow["do_CompChangedDom"];			
			entity.Do_CompRemFromDom = Convert.IsDBNull(dataRow["do_CompRemFromDom"]) ? null : (System.Int32?)dataRow["do_CompRemFromDom"];			
			// Accepting the changes marks the entity as matching the stored row.
			entity.AcceptChanges();
		}

		#endregion
	}	
}
