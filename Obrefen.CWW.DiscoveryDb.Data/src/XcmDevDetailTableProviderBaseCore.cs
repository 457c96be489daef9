using System;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{

	///<summary>
	/// This class is the base class for any <see cref="XcmDevDetailTableProviderBaseCore"/> implementation.
	/// It exists to provide functionality for the Find, Get, Insert, Update, Delete
	/// and other custom stored procedures.  
	/// Its methods can be overridden and/or replaced by derived classes.
	///</summary>
	public abstract class XcmDevDetailTableProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTableKey>
	{		
		#region "Delete Methods"
		
		/// <summary>
		/// Delete a row in the DataSource. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <remarks>Deletes a row in the DataSource.</remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id);
				
		/// <summary>
		/// Delete a row in the DataSource. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>Deletes a row in the DataSource.</remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		/// <param name="key"><see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTableKey"/> key.</param>
		/// <remarks> Delete(transactionManager, entity.Key); </remarks>		
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTableKey key)
		{
			// The key overload unwraps the single-column key and forwards to the abstract id
			// overload, which derived providers implement.
			return @Delete(transactionManager, key.XcmDevDetail_Id);
		}
		
		/// <summary>
		/// Delete a row in the DataSource.
		/// </summary>
		/// <remarks>			
		/// Delete(null, entity.Key);
		/// </remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>		
		public bool Delete(int xcmDevDetail_Id)
		{
			// Passing null runs the delete without a caller-supplied transaction.
			return Delete(null, xcmDevDetail_Id);
		}
		
		#endregion
		
		#region "Query Methods"
		
			
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			int count = -1;
			// The overloads without paging ask for rows 0 to int.MaxValue, which in effect means
			// all rows. The count result is thrown away.
			return GetByDiscoveryDataFK(discoveryDataFK, 0,int.MaxValue, out count);
		}
		
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, 0,int.MaxValue, out count);			
		}
		
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param> 
		public Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>	
		/// 	Returns a <see cref="TList&lt;XcmDevDetailTable&gt;"/> class.
		/// 	It uses the DiscoveryDataFK foreign key to return all <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param> 
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count);
		
						
		#endregion "Query Methods"
		
		#region "Get By Index Functions"
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key"><see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTableKey"/> key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTableKey key, int start, int pageLength)
		{
			return GetByXcmDevDetail_Id(transactionManager, key.XcmDevDetail_Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(System.Int32 xcmDevDetail_Id)
		{
			int count = -1;
			// A null transaction manager with start 0 and length int.MaxValue returns the whole
			// match. For a primary key that is at most one entity.
			return GetByXcmDevDetail_Id(null,xcmDevDetail_Id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(System.Int32 xcmDevDetail_Id, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmDevDetail_Id(null, xcmDevDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id)
		{
			int count = -1;
			return GetByXcmDevDetail_Id(transactionManager, xcmDevDetail_Id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmDevDetail_Id(transactionManager, xcmDevDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(System.Int32 xcmDevDetail_Id, int start, int pageLength, out int count)
		{
			return GetByXcmDevDetail_Id(null, xcmDevDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the xcmDevDetail_Id column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">XCM DEVICE Details table primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id, int start, int pageLength, out int count);
						
		#endregion
		
		/// <summary>
		/// 	Fill a TList&lt;XcmDevDetailTable&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;XcmDevDetailTable&gt;"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<XcmDevDetailTable> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping rows runs on the client and costs one Read per skipped row. If the
				// reader runs out before start rows are skipped, the list is returned unchanged
				// with nothing appended.
				if (!reader.Read())
					return rows;
				// EOF
			}
			
			
			// Rows are appended to the supplied list without clearing it, so a caller that passes
			// a list already holding rows gets the new page added after them. A pageLength of 0 or
			// less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
				// EOF handling

				string key = null;

				Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "XcmDevDetailTable|<id>", with a null id read
					// as 0. For example, id 42 gives "XcmDevDetailTable|42". A null id and a real
					// id of 0 therefore map to the same key and the same shared instance.
					key = new System.Text.StringBuilder("XcmDevDetailTable")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Id")))?(Int32)0:(System.Int32)reader["xcmDevDetail_Id"]).ToString();
					// LocateOrCreate can hand back an instance that is already being tracked
					// rather than a fresh one. Whether it is overwritten from this row is decided
					// by the load-policy check below.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable>(key.ToString(), @"XcmDevDetailTable", DataRepository.Provider.EntityCreationalFactoryType, DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the entity factory, key stays null, so the EntityTrackingKey set
					// below is also null.
					c = new Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable();
				}
				
				// Rows are overwritten only when tracking is off, the instance is newly added, or
				// the load policy allows it. Under PreserveChanges only Unchanged instances are
				// refreshed, and under DiscardChanges Changed ones are too. A tracked instance
				// that holds local edits or any other state is still added to the result with its
				// in-memory values, so a tracked read can return values that differ from the
				// database.
				if (!DataRepository.Provider.EnableEntityTracking || c.EntityState == EntityState.Added || (DataRepository.Provider.EnableEntityTracking && 
					((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				))
				{
					// Entity events are suppressed while the columns are copied, so that setting
					// each field does not raise per-property notifications. If a cast below
					// throws, suppression is left switched on for that instance.
					c.SuppressEntityEvents = true;
					// The Id and DiscoveryDataFK columns are cast directly with no DBNull check. A
					// null in either column throws InvalidCastException here, even though the key
					// builder above tolerates a null id.
					c.XcmDevDetail_Id = (System.Int32)reader["xcmDevDetail_Id"];
					c.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
					c.XcmDevDetail_Desc = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Desc")))?null:(System.String)reader["xcmDevDetail_Desc"];
					c.XcmDevDetail_Max = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Max")))?null:(System.Int64?)reader["xcmDevDetail_Max"];
					c.XcmDevDetail_Cur = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Cur")))?null:(System.Int64?)reader["xcmDevDetail_Cur"];
					c.XcmDevDetail_Eol = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Eol")))?null:(System.Int64?)reader["xcmDevDetail_Eol"];
					c.XcmDevDetail_PollTime = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_PollTime")))?null:(System.DateTime?)reader["xcmDevDetail_PollTime"];
					c.XcmDevDetail_Unit = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Unit")))?null:(System.Int32?)reader["xcmDevDetail_Unit"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// does not report itself as changed after a read.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity)
		{
			// Only the first row is read. An empty reader leaves the entity untouched and raises
			// no error, so the caller cannot tell whether a refresh happened.
			if (reader.Read())
			{
				entity.XcmDevDetail_Id = (System.Int32)reader["xcmDevDetail_Id"];
				entity.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
				entity.XcmDevDetail_Desc = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Desc")))?null:(System.String)reader["xcmDevDetail_Desc"];
				entity.XcmDevDetail_Max = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Max")))?null:(System.Int64?)reader["xcmDevDetail_Max"];
				entity.XcmDevDetail_Cur = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Cur")))?null:(System.Int64?)reader["xcmDevDetail_Cur"];
				entity.XcmDevDetail_Eol = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Eol")))?null:(System.Int64?)reader["xcmDevDetail_Eol"];
				entity.XcmDevDetail_PollTime = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_PollTime")))?null:(System.DateTime?)reader["xcmDevDetail_PollTime"];
				entity.XcmDevDetail_Unit = (reader.IsDBNull(reader.GetOrdinal("xcmDevDetail_Unit")))?null:(System.Int32?)reader["xcmDevDetail_Unit"];
				entity.AcceptChanges();
			}
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity)
		{		
			// This assumes at least one table with at least one row. An empty DataSet or an empty
			// table throws instead of leaving the entity alone, unlike the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.XcmDevDetail_Id = (System.Int32)dataRow["xcmDevDetail_Id"];
			entity.DiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			entity.XcmDevDetail_Desc = Convert.IsDBNull(dataRow["xcmDevDetail_Desc"]) ? null : (System.String)dataRow["xcmDevDetail_Desc"];
			entity.XcmDevDetail_Max = Convert.IsDBNull(dataRow["xcmDevDetail_Max"]) ? null : (System.Int64?)dataRow["xcmDevDetail_Max"];
			entity.XcmDevDetail_Cur = Convert.IsDBNull(dataRow["xcmDevDetail_Cur"]) ? null : (System.Int64?)dataRow["xcmDevDetail_Cur"];
			entity.XcmDevDetail_Eol = Convert.IsDBNull(dataRow["xcmDevDetail_Eol"]) ? null : (System.Int64?)dataRow["xcmDevDetail_Eol"];
			entity.XcmDevDetail_PollTime = Convert.IsDBNull(dataRow["xcmDevDetail_PollTime"]) ? null : (System.DateTime?)dataRow["xcmDevDetail_PollTime"];
			entity.XcmDevDetail_Unit = Convert.IsDBNull(dataRow["xcmDevDetail_Unit"]) ? null : (System.Int32?)dataRow["xcmDevDetail_Unit"];
			entity.AcceptChanges();
		}
		
		#region deep                
        internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{		
			// A null entity is ignored, so callers can pass optional references without checking
			// them first.
			if (entity == null)
				return;
						
			// The parent is loaded only when it has not already been set, so a
			// DiscoveryDataFKSource already present is kept even if it no longer matches
			// DiscoveryDataFK.
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataFKSource", deepLoadType, innerList) 
				&& entity.DiscoveryDataFKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataFK;
				// A tracked DiscoveryData instance is reused before anything is fetched, which
				// avoids a second query and keeps one object per key.
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData tmpEntity = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.DiscoveryDataFKSource = tmpEntity;
				}
				else
				{
					// If no row has that key, DiscoveryDataFKSource becomes null and the recursive
					// load below is skipped.
					entity.DiscoveryDataFKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataFK);
				}
				if (deep && entity.DiscoveryDataFKSource != null)
				{
					// SkipChildren is set while the parent is deep-loaded so that the recursion
					// does not walk back down into child collections. It must be reset afterwards,
					// and an exception in the nested load leaves it set to true on the shared
					// session.
					innerList.SkipChildren = true;
                    DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataFKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}				
			}
		}

		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is saved.
			if (entity == null)
				return false;

			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataFKSource", deepSaveType, innerList) 
				&& entity.DiscoveryDataFKSource != null)
			{
				// The parent is saved first so that a newly inserted parent has its PrimKey before
				// that key is copied into DiscoveryDataFK. Reversing this order would write a
				// foreign key that has not yet been assigned.
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataFKSource);
				// Copying the key here overwrites any DiscoveryDataFK value set directly on the
				// entity whenever a source object is attached.
				entity.DiscoveryDataFK = entity.DiscoveryDataFKSource.PrimKey;
			}
						
			//call base generated Save
			this.Save(transactionManager, entity);
						
			// True is returned for every non-null entity. The result does not report whether
			// either Save succeeded.
			return true;
		}
		#endregion 
		
		#region "  Custom Methods  "

        #endregion
	} // end class
	
	#region XcmDevDetailTableFilterBuilder
	
	/// <summary>
	/// The filter builder and parameter builder add no behaviour beyond their base classes.
	/// ignoreCase and useAnd are passed straight through to the base constructors.
	/// </summary>
	[CLSCompliant(true)]    
	public class XcmDevDetailTableFilterBuilder : SqlFilterBuilder<XcmDevDetailTableColumn>
	{
		#region Constructors
	
        		    
		public XcmDevDetailTableFilterBuilder() : base() { }
		
		public XcmDevDetailTableFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public XcmDevDetailTableFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	}
	
	#endregion
	
	#region XcmDevDetailTableParameterBuilder
	
	[CLSCompliant(true)]
	public class XcmDevDetailTableParameterBuilder : ParameterizedSqlFilterBuilder<XcmDevDetailTableColumn>
	{
		#region Constructors
	
        		    
		public XcmDevDetailTableParameterBuilder() : base() { }
		
		public XcmDevDetailTableParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		public XcmDevDetailTableParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	}
	
	#endregion
} // end namespace
