#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	/// <summary>
	///	This class is the base class for any <see cref="XcmSvcMonServiceTableProviderBaseCore"/> implementation.
	///	It exposes predefined SQL methods.
	/// </summary>	
	public abstract class XcmSvcMonServiceTableProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableKey>
	{
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="primKey">
		///    The non-null unique identifier or compound primary key of the row to delete.
		///    Type of 'primKey' is <see cref="System.Int32"/>
		/// </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique, compound Primary Key for the requested entity.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableKey key)
		{
			// Only the PrimKey part of the key object is used, and key must not be null.
			return Delete(transactionManager, key.PrimKey);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">The PrimKey.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager means the call runs outside any caller-supplied
			// transaction.
			return Delete(null, primKey);
		}

		#endregion Delete Methods

		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			// The count is discarded. The range 0 to int.MaxValue returns every matching row.
			int count = -1;
			return GetByDiscoveryDataFK(discoveryDataFK, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count"> count</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK key.
		///  FK_XcmSvcMonServiceTable_Discovery_Data Description: 
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="discoveryDataFK">Primary Key DiscoveryDataFK.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns An <c>IList</c> containing the results.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count);
	
		#endregion

		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableKey key, int start, int pageLength)
		{
			// Compound-key access is routed to the single-column primary key lookup.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK)
		{
			int count = -1;
			// The cast on null picks the TransactionManager overload, which would otherwise be
			// ambiguous with other overloads taking a reference type. The unique index means that
			// at most one row matches.
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK((Obrefen.CWW.DiscoveryDb.Data.TransactionManager) null, xcmSvcMonServiceIndex, discoveryDataFK, 0, int.MaxValue, out count);		
		}

		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK((Obrefen.CWW.DiscoveryDb.Data.TransactionManager) null, xcmSvcMonServiceIndex, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK)
		{
			int count = -1;
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK(transactionManager, xcmSvcMonServiceIndex, discoveryDataFK, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK(transactionManager, xcmSvcMonServiceIndex, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK((Obrefen.CWW.DiscoveryDb.Data.TransactionManager) null, xcmSvcMonServiceIndex, discoveryDataFK, start, pageLength, out count);			
		}

		/// <summary>
		/// 	Get the unique items identified by SQL Unique Index :  'XcmSvc_MonServiceTbl_idx1' .
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="xcmSvcMonServiceIndex"></param>			
		/// <param name="discoveryDataFK"></param>			
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// The cast on null selects the TransactionManager overload unambiguously. The full
			// range is passed, though a primary key matches at most one row.
			return GetByPrimKey((TransactionManager) null, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey((TransactionManager) null, primKey, start, pageLength,  out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count">count</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
	    {
		    return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="primKey">Unique PRIMARY KEY value.</param>
		/// <param name="start">Skip the first 'n' rows of the query.</param>
		/// <param name="pageLength">Retrieve 'n' rows starting from the 'start' index.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);

		#endregion
		
		/// <summary>
		/// Fill a TList&lt;XcmSvcMonServiceTable&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/>.</param>
		/// <param name="rows">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;XcmSvcMonServiceTable&gt;"/>.</param>
		/// <param name="start">Number of rows to skip.</param>
		/// <param name="pageLength">Maximum Number of rows to return.</param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable> Fill(System.Data.IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out while skipping, the list is returned without any new
				// rows. An empty page is therefore not an error.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			
			// pageLength bounds how many rows are read after the skip. Callers pass int.MaxValue
			// to mean all remaining rows.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				
				// The key stays null when the entity factory is off, so EntityTrackingKey is set
				// to null for instances built directly.
				string key = null;

				Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name, a bar and the primary key, so one row
					// always maps to one tracked instance. A row with PrimKey 42 gives the key
					// "XcmSvcMonServiceTable|42". A null PrimKey falls back to 0 here, but the
					// field assignment below casts without a null check, so a null key still fails
					// once the row's fields are copied.
					key = new System.Text.StringBuilder("XcmSvcMonServiceTable")
					.Append("|").Append(((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?(int)0:(System.Int32)reader["PrimKey"]).ToString()).ToString();

					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable>(
					key.ToString(), // EntityTrackingKey
					"XcmSvcMonServiceTable", //Creational Type
					Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable();
				}	
								
				// Fields are overwritten only when the located instance holds no local edits that
				// must survive. A new instance is always filled. Under PreserveChanges, an
				// Unchanged instance is refreshed and a Changed one keeps its values. Under
				// DiscardChanges, both Unchanged and Changed instances are refreshed. Instances in
				// other states are still added to the result without being refreshed.
				if (!Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EnableEntityTracking
					|| c.EntityState == EntityState.Added
					|| (Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EnableEntityTracking && Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					|| (Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EnableEntityTracking && Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					// Entity events are suppressed while the fields are copied, so loading from
					// the database does not raise change notifications or mark the instance as
					// edited. Events are switched back on only after AcceptChanges, so any
					// exception in between leaves them suppressed on that instance.
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
					c.XcmSvcMonServiceIndex = (System.Int32)reader["XcmSvcMonServiceIndex"];
					c.XcmSvcMonServiceRowStatus = (System.Int32)reader["XcmSvcMonServiceRowStatus"];
					c.XcmSvcMonServiceName = (System.String)reader["XcmSvcMonServiceName"];
					c.XcmSvcMonServiceCurrentState = (System.Int32)reader["XcmSvcMonServiceCurrentState"];
					c.XcmSvcMonServicePreviousState = (System.Int32)reader["XcmSvcMonServicePreviousState"];
					c.XcmSvcMonServiceConditions = (System.Int32)reader["XcmSvcMonServiceConditions"];
					c.XcmSvcMonServiceAvailability = (System.Int32)reader["XcmSvcMonServiceAvailability"];
					c.XcmSvcMonServiceType = (System.Int32)reader["XcmSvcMonServiceType"];
					// Only StateDetail and RetrievalDate are read as nullable. The other columns
					// are cast directly, and a DBNull in any of them throws an
					// InvalidCastException.
					c.XcmSvcMonServiceStateDetail = (reader.IsDBNull(reader.GetOrdinal("XcmSvcMonServiceStateDetail")))?null:(System.Int64?)reader["XcmSvcMonServiceStateDetail"];
					c.ServiceStatus = (System.Int32)reader["ServiceStatus"];
					c.RetrievalDate = (reader.IsDBNull(reader.GetOrdinal("RetrievalDate")))?null:(System.DateTime?)reader["RetrievalDate"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// a later save does not treat them as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when its fields were left alone by the tracking
				// rules, so the result count always matches the rows read in the page window.
				rows.Add(c);
			}
			
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">A <see cref="System.Data.IDataReader"/>.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/>.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable entity)
		{
			// Only the first row is consumed. An empty reader leaves the entity untouched and does
			// not call AcceptChanges.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
			entity.XcmSvcMonServiceIndex = (System.Int32)reader["XcmSvcMonServiceIndex"];
			entity.XcmSvcMonServiceRowStatus = (System.Int32)reader["XcmSvcMonServiceRowStatus"];
			entity.XcmSvcMonServiceName = (System.String)reader["XcmSvcMonServiceName"];
			entity.XcmSvcMonServiceCurrentState = (System.Int32)reader["XcmSvcMonServiceCurrentState"];
			entity.XcmSvcMonServicePreviousState = (System.Int32)reader["XcmSvcMonServicePreviousState"];
			entity.XcmSvcMonServiceConditions = (System.Int32)reader["XcmSvcMonServiceConditions"];
			entity.XcmSvcMonServiceAvailability = (System.Int32)reader["XcmSvcMonServiceAvailability"];
			entity.XcmSvcMonServiceType = (System.Int32)reader["XcmSvcMonServiceType"];
			entity.XcmSvcMonServiceStateDetail = (reader.IsDBNull(reader.GetOrdinal("XcmSvcMonServiceStateDetail")))?null:(System.Int64?)reader["XcmSvcMonServiceStateDetail"];
			entity.ServiceStatus = (System.Int32)reader["ServiceStatus"];
			entity.RetrievalDate = (reader.IsDBNull(reader.GetOrdinal("RetrievalDate")))?null:(System.DateTime?)reader["RetrievalDate"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> instance.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/>.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable entity)
		{
			// The first row of the first table is read with no checks, so an empty DataSet throws
			// instead of leaving the entity unchanged.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.DiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			entity.XcmSvcMonServiceIndex = (System.Int32)dataRow["XcmSvcMonServiceIndex"];
			entity.XcmSvcMonServiceRowStatus = (System.Int32)dataRow["XcmSvcMonServiceRowStatus"];
			entity.XcmSvcMonServiceName = (System.String)dataRow["XcmSvcMonServiceName"];
			entity.XcmSvcMonServiceCurrentState = (System.Int32)dataRow["XcmSvcMonServiceCurrentState"];
			entity.XcmSvcMonServicePreviousState = (System.Int32)dataRow["XcmSvcMonServicePreviousState"];
			entity.XcmSvcMonServiceConditions = (System.Int32)dataRow["XcmSvcMonServiceConditions"];
			entity.XcmSvcMonServiceAvailability = (System.Int32)dataRow["XcmSvcMonServiceAvailability"];
			entity.XcmSvcMonServiceType = (System.Int32)dataRow["XcmSvcMonServiceType"];
			// DataRow returns DBNull rather than null for empty cells, so nullable columns are
			// tested with Convert.IsDBNull before they are cast.
			entity.XcmSvcMonServiceStateDetail = Convert.IsDBNull(dataRow["XcmSvcMonServiceStateDetail"]) ? null : (System.Int64?)dataRow["XcmSvcMonServiceStateDetail"];
			entity.ServiceStatus = (System.Int32)dataRow["ServiceStatus"];
			entity.RetrievalDate = Convert.IsDBNull(dataRow["RetrievalDate"]) ? null : (System.DateTime?)dataRow["RetrievalDate"];
			entity.AcceptChanges();
		}		
		#region DeepLoad Property Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntityPersistable{XcmSvcMonServiceTable}"/> object using <see cref="Type[]"/> for property names.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> instance.</param>		
		/// <param name="deep">Whether we should continue to deep load child property types.(ie: Address.CountryIdSource.EmployeeCollection)</param>
		/// <param name="deepLoadType">A <see cref="DeepLoadType"/> instance that inform whether to 'exclude' or 'include' Entity Property when Deep Loading.</param>
		/// <param name="childTypes">XcmSvcMonServiceTable Property Collection Type Array To Include or Exclude from deep load.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, System.Type[] childTypes, Obrefen.CWW.DiscoveryDb.Data.DeepSession innerList)
		{
            // A null entity is ignored, so callers can pass an unresolved reference without
            // checking it first.
            if (entity == null)
				return;
			
				// DiscoveryData_FK_XcmSvcMonServiceTable_Discovery_Data
				#region DiscoveryDataFKSource
				// Deep load property <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData"/> 
				if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataFKSource", deepLoadType, innerList) 
					&& entity.DiscoveryDataFKSource == null)
				{
					// The parent is looked up by its single-column key, first among tracked
					// instances and then in the database. This avoids a second query and a second
					// copy of the same parent.
					object[] pkItems = new object[1];
					pkItems[0] = entity.DiscoveryDataFK;
					Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData tmpEntity = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), pkItems), Obrefen.CWW.DiscoveryDb.Data.DataRepository.Provider.EnableEntityTracking);
					if (tmpEntity != null)
					{
						entity.DiscoveryDataFKSource = tmpEntity;
					}
					else
					{
						entity.DiscoveryDataFKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataFK);
					}
					
					// SkipChildren is set while the parent is deep-loaded, so loading the parent
					// does not walk back into its child collections. It is reset afterwards. An
					// exception inside the nested DeepLoad would leave it set.
					if (deep && entity.DiscoveryDataFKSource != null)
					{
						innerList.SkipChildren = true; 
						DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataFKSource, deep, deepLoadType, childTypes, innerList);
						innerList.SkipChildren = false;					
					}
				}
				#endregion DiscoveryDataFKSource
			
			#region Emit Preprocessor Directive EDR
				// The handle table is empty for this entity, so the loop runs no work. It stays in
				// place so the shape matches that of entities that have child collections.
				Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>()
				{
				};
				foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
				{
					pair.Key.DynamicInvoke((object[])pair.Value);
				}
			#endregion
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable object with criteria based of the child 
		///  property collection names.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable instance.</param>
		/// <param name="deepSaveType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> instance that inform whether to 'exclude' or 'include' Entity Property when Deep Save.</param>
		/// <param name="childTypes">XcmSvcMonServiceTable Property Collection Type Array To Include or Exclude from Save.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance useful when you need to set a property on a child entity from the current entity.</param>
		/// <remarks>Direct child property that are null is only inserted/updated, it will NOT select sub child object graph</remarks>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing. Otherwise the method returns true
			// once Save returns, and Save's own result is not checked.
			if (entity == null)
			{
				return false;
			}
			
			
			#region DiscoveryDataFKSource
			// Save Source object 'DiscoveryDataFKSource' first.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataFKSource", deepSaveType, innerList) 
				&& entity.DiscoveryDataFKSource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataFKSource);
				entity.DiscoveryDataFK = entity.DiscoveryDataFKSource.PrimKey;
			}
			#endregion
		
		
			// Save top level entity then deep save child objects.
			Save(transactionManager, entity);
			
			#region Emit Preprocessor Directive EDR
				// As in DeepLoad, this handle table is empty, so no child saves run after the
				// top-level Save.
				Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>
				{
				};
				foreach (KeyValuePair<Delegate, object> pair in deepHandles)
				{
					pair.Key.DynamicInvoke((object[])pair.Value);
				}
			#endregion
			return true;
		}
		#endregion
	} // end class
	
	#region XcmSvcMonServiceTableFilterBuilder

	/// <summary>
	/// Used to create strongly typed filter parameter collections to hold filter parameter values. Not intended for framework use. Consumers will use <see cref="XcmSvcMonServiceTableFilter"/> instead.
	/// </summary>
	[CLSCompliant(true)]
	public class XcmSvcMonServiceTableFilterBuilder : SqlFilterBuilder<XcmSvcMonServiceTableColumn>
	{
		#region Constructors
		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableFilterBuilder() : base()
		{
		}
		
		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	#endregion XcmSvcMonServiceTableFilterBuilder
				
	#region XcmSvcMonServiceTableParameterBuilder
	
	/// <summary>
	/// Used to create strongly typed filter parameter collections to hold filter parameter values. Not intended for framework use. Consumers will use <see cref="XcmSvcMonServiceTableFilter"/> instead.
	/// </summary>
	[CLSCompliant(true)]
	public class XcmSvcMonServiceTableParameterBuilder : ParameterizedSqlFilterBuilder<XcmSvcMonServiceTableColumn>
	{
		#region Constructors
		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableParameterBuilder() : base()
		{
		}
		 
		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		/// Constructs the Filter 
		/// </summary>
		public XcmSvcMonServiceTableParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	#endregion XcmSvcMonServiceTableParameterBuilder
}
