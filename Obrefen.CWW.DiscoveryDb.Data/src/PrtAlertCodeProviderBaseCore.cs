using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PrtAlertCodeProviderBase"/> implementation.
	/// </summary>
	public abstract class PrtAlertCodeProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCodeKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version does not enlist in a transaction context.
		/// Deletes based on primary key(s).</remarks>
		///<param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 prtAlertCode)
		{
			// A null transaction manager means the delete runs outside any transaction context.
			// The abstract overload below does the actual work and decides what counts as success.
			return Delete(null, prtAlertCode);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCodeKey key)
		{
			// This unpacks the composite key object to its single integer column, so both delete
			// paths end in the same abstract method.
			return Delete(transactionManager, key.PrtAlertCode);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 prtAlertCode);
		#endregion Delete Methods
		
		#region Get Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCodeKey key, int start, int pageLength)
		{
			// A primary-key lookup returns at most one entity. The start and page length are
			// passed through unchanged, so a start past zero can skip the only matching row and
			// give no result.
			return GetByPrtAlertCode(transactionManager, key.PrtAlertCode, start, pageLength);
		}

		#endregion

		#region Get By Index Functions
			
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key.
		/// </summary>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(System.Int32 prtAlertCode)
		{
			int count = -1;
			// Zero and int.MaxValue request every row from the first one, which means no paging.
			// The count is discarded, and -1 is only a placeholder before the out call assigns it.
			return GetByPrtAlertCode(null,prtAlertCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(System.Int32 prtAlertCode, int start, int pageLength)
		{
			int count = -1;
			return GetByPrtAlertCode(null, prtAlertCode, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, System.Int32 prtAlertCode)
		{
			int count = -1;
			return GetByPrtAlertCode(transactionManager, prtAlertCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, System.Int32 prtAlertCode, int start, int pageLength)
		{
			int count =  -1;
			return GetByPrtAlertCode(transactionManager, prtAlertCode, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(System.Int32 prtAlertCode, int start, int pageLength, out int count)
		{
			// This is the only convenience overload that hands the total record count back to the
			// caller instead of dropping it.
			return GetByPrtAlertCode(null, prtAlertCode, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, System.Int32 prtAlertCode, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods

		/// <summary>
		/// Fill's a TList&lt;PrtAlertCode&gt; From a Datareader
		/// </summary>
		/// <param name="reader">.NET framework SqlDataReader</param>
		/// <param name="rows">The results as an instance of TList&lt;PrtAlertCode&gt;</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>A <see cref="TList&lt;PrtAlertCode&gt;"/> instance filled using the SqlDataReader</returns>
		/// <remarks>
		/// Use this method instead of the Load() methods if you will be populating a
		/// TList&lt;PrtAlertCode&gt; object with all the records from the corresponding table (i.e. no JOIN clause).
		/// And when you are not interested in paging information.
		/// </remarks>
		public static TList<PrtAlertCode> Fill(IDataReader reader, TList<PrtAlertCode> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If the reader runs out before reaching start, the list is returned as passed in,
				// so callers receive their own list even when nothing was added.
				if (!reader.Read())
					return rows;
			}

			// At most pageLength rows are appended after the skipped ones. For example, start 10
			// and pageLength 5 read rows 11 to 15. Fewer rows are appended if the reader ends
			// first.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				string key = null;
				Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "PrtAlertCode|" followed by the key value, for
					// example "PrtAlertCode|42". EntityManager uses it so the same row maps to one
					// shared instance. A null key column is written into the key as 0.
					key = new System.Text.StringBuilder("PrtAlertCode")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("prtAlertCode")))?0:(System.Int32)reader["prtAlertCode"]).ToString();
					c = EntityManager.LocateOrCreate<PrtAlertCode>(key.ToString(), "PrtAlertCode", DataRepository.Provider.EntityCreationalFactoryType, DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the entity factory, each row gets a new instance and the key stays
					// null. The EntityTrackingKey set below is then null.
					c = new PrtAlertCode();
				}
				
				// Column values overwrite the entity only if tracking is off, the entity is Added,
				// or the load policy allows it. PreserveChanges overwrites only Unchanged
				// entities. DiscardChanges overwrites Unchanged and Changed ones. Any other case
				// keeps the tracked instance as it is, pending edits included, and still adds it
				// to the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					(
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges 
						&& c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged
						||
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges 
						&& (c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged
						|| c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed)
					)))
				{
					// suppressEntityEvents
					c.SuppressEntityEvents = true;

					// This column is cast without a DBNull check, so a null primary key throws
					// here even though the tracking key above maps null to 0.
					c.PrtAlertCode = (System.Int32)reader["prtAlertCode"];
					// Setting the original value to the loaded key lets later updates and deletes
					// find the row by the key it had in the database.
					c.OriginalPrtAlertCode = c.PrtAlertCode;
					c.PrtAlertCodeType = (reader.IsDBNull(reader.GetOrdinal("prtAlertCodeType")))?null:(System.String)reader["prtAlertCodeType"];
					c.PrtAlertCodeDesc = (reader.IsDBNull(reader.GetOrdinal("prtAlertCodeDesc")))?null:(System.String)reader["prtAlertCodeDesc"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// does not appear modified because of the loading. Events stay suppressed
					// until this point so the property sets above do not raise change
					// notifications.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// A tracked instance is added to the list even when the load policy left its
				// values untouched.
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode entity)
		{
			// Only the first row is read. If the reader is empty, the entity is left exactly as it
			// was and no error is raised.
			if (!reader.Read())
				return;
			
			entity.PrtAlertCode = (System.Int32)reader["prtAlertCode"];
			// The original key is taken from the reader rather than copied from the property, but
			// the result matches the line above.
			entity.OriginalPrtAlertCode = (System.Int32)reader["prtAlertCode"];
			entity.PrtAlertCodeType = (reader.IsDBNull(reader.GetOrdinal("prtAlertCodeType")))?null:(System.String)reader["prtAlertCodeType"];
			entity.PrtAlertCodeDesc = (reader.IsDBNull(reader.GetOrdinal("prtAlertCodeDesc")))?null:(System.String)reader["prtAlertCodeDesc"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode entity)
		{
			// This expects at least one table with at least one row. An empty DataSet throws here
			// instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrtAlertCode = (System.Int32)dataRow["prtAlertCode"];
			entity.OriginalPrtAlertCode = (System.Int32)dataRow["prtAlertCode"];
			// Nullable text columns map DBNull to null. The integer key is cast directly and so
			// must not be null.
			entity.PrtAlertCodeType = Convert.IsDBNull(dataRow["prtAlertCodeType"]) ? null : (System.String)dataRow["prtAlertCodeType"];
			entity.PrtAlertCodeDesc = Convert.IsDBNull(dataRow["prtAlertCodeDesc"]) ? null : (System.String)dataRow["prtAlertCodeDesc"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad

		/// <summary>
		/// This relation-loading hook returns immediately for a null entity. Handles are collected
		/// first and then invoked, matching the pattern of providers that do have child relations.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			// execute the collected deep load handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each value holds the argument array for its delegate, and DynamicInvoke spreads
				// that array into the delegate's parameters.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
		}
		#endregion

		#region DeepSave

		/// <summary>
		/// Returns false only when the entity is null. Otherwise the entity is saved first and the
		/// method reports true, whatever Save did.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCode entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// The parent row is saved before any child handles run, so children can reference its
			// key.
			Save(transactionManager, entity);

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			// execute the collected deep save handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

			return true;
		}
		#endregion
	}
}
