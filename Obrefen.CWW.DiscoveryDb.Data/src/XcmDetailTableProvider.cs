#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	///This class is the base class for any <see cref="XcmDetailTableProviderBase"/> implementation.
	///</summary> 
	public abstract partial class XcmDetailTableProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey>
	{
		#region "Custom - Controller Methods"
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey key)
		{
			// The composite key carries only the detail id, so deletion goes through the id
			// overload.
			return Delete(transactionManager, key.XcmDetail_Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="xcmDetail_Id">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int xcmDetail_Id)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, xcmDetail_Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int xcmDetail_Id);

		/// <summary>
		/// 	Gets a TList&lt;XcmDetailTable&gt; class.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>
		public TList<XcmDetailTable> GetByDiscoveryDataFK(int discoveryDataFK)
		{
			// Start 0 with int.MaxValue as the page length reads every matching row; the total
			// count is discarded.
			int count = -1;
			return GetByDiscoveryDataFK(discoveryDataFK, 0, int.MaxValue , out count);
			
		}
		
		/// <summary>
		/// 	Gets a TList&lt;XcmDetailTable&gt; class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>		
		public TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK)
		{
			// Same full read as the overload without a transaction, but enlisted in the caller's
			// transaction.
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>
		public TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength)
		{
			// The total count is thrown away; use the overload with an out count to get it.
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>		
		public TList<XcmDetailTable> GetByDiscoveryDataFK(int discoveryDataFK, int start, int pageLength)
		{
			int count =  -1;
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>
		public TList<XcmDetailTable> GetByDiscoveryDataFK(int discoveryDataFK, int start, int pageLength, out int count)
		{
			// Passing null for the transaction manager runs the query without the caller's
			// transaction.
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A TList&lt;XcmDetailTable&gt; class.</returns>
		public abstract TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets a XcmDetailTable object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override XcmDetailTable Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTableKey key, int start, int pageLength)
		{
            // Start and pageLength are forwarded as given, even though the lookup is by a unique
            // id.
            return GetByXcmDetail_Id(transactionManager, key.XcmDetail_Id, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a XcmDetailTable object.
		/// </summary>
		/// <param name="xcmDetail_Id"></param>
		/// <returns>A XcmDetailTable object.</returns>
		public XcmDetailTable GetByXcmDetail_Id(int xcmDetail_Id)
		{
			int count = -1;
			// Reading from row 0 with no length limit; the id is unique, so at most one row is
			// expected.
			return GetByXcmDetail_Id(null, xcmDetail_Id, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets a XcmDetailTable object.
		/// </summary>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A XcmDetailTable object.</returns>
		public XcmDetailTable GetByXcmDetail_Id(int xcmDetail_Id, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmDetail_Id(null, xcmDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a XcmDetailTable object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id"></param>
		/// <returns>A XcmDetailTable object.</returns>		
		public XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, int xcmDetail_Id)
		{
			int count = -1;
			return GetByXcmDetail_Id(transactionManager, xcmDetail_Id, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A XcmDetailTable object.</returns>
		public XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, int xcmDetail_Id, int start, int pageLength)
		{
			int count = -1;
			return GetByXcmDetail_Id(transactionManager, xcmDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A XcmDetailTable object.</returns>
		public XcmDetailTable GetByXcmDetail_Id(int xcmDetail_Id, int start, int pageLength, out int count)
		{
			return GetByXcmDetail_Id(null, xcmDetail_Id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied TransactionManager.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A XcmDetailTable object.</returns>
		public abstract XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, int xcmDetail_Id, int start, int pageLength, out int count);


        #endregion "Custom - Controller Methods"
		
        #region "Custom - Helper Methods"             
		
		/// <summary>
		/// Fill a TList&lt;XcmDetailTable&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A DataReader open on the row of interest.</param>
		/// <param name="rows">A List of XcmDetailTable .</param>
		/// <param name="start">Row number from which to start reading the record set.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns> A TList of XcmDetailTable.</returns>
		public static TList<XcmDetailTable> Fill(IDataReader reader, TList<XcmDetailTable> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping past the end returns the list unchanged, so a start beyond the row
				// count gives back the rows passed in.
				if (!reader.Read())
				return rows;	// not enough rows, just return
			}
			// Rows are added to the caller's list, not a new one, so repeated calls append.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				break;	// we are done
					
				// The key stays null when the entity factory is off, and that null is later stored
				// as the tracking key.
				string key = null;
				
				XcmDetailTable c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Tracking key is the type name, a bar and the id, for example
					// "XcmDetailTable|42"; a null id becomes 0.
					key = new System.Text.StringBuilder("XcmDetailTable")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("xcmDetail_Id")) ? 0 : (System.Int32)reader["xcmDetail_Id"]).ToString()).ToString();
					// With tracking on, an instance already in the cache under this key is
					// returned instead of a new one.
					c = EntityManager.LocateOrCreate<XcmDetailTable>(
					key.ToString(), // EntityTrackingKey
					"XcmDetailTable",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
						DataRepository.Provider.EnableEntityTracking // Track this entity?
					);
				}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable();
				}		
				
                // Column values are copied only when tracking is off, the entity is new, or the
                // load policy allows it: PreserveChanges overwrites only Unchanged entities,
                // DiscardChanges overwrites Unchanged and Changed ones. Entities in other states
                // keep their current values but are still added to the list.
                if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					DataRepository.Provider.EnableEntityTracking &&
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
							c.EntityState == EntityState.Unchanged ||
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
							(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
                {  					
					// Events are suppressed during the copy so that setting each column does not
					// raise change notifications.
					c.SuppressEntityEvents = true;
					// Id and foreign key are cast without a null check, so a null in either column
					// throws.
					c.XcmDetail_Id = (System.Int32)reader["xcmDetail_Id"];
					c.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
					c.XcmDetail_Desc = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Desc")))?null:(System.String)reader["xcmDetail_Desc"];
					c.XcmDetail_Max = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Max")))?null:(System.Int64?)reader["xcmDetail_Max"];
					c.XcmDetail_Cur = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Cur")))?null:(System.Int64?)reader["xcmDetail_Cur"];
					c.XcmDetail_Eol = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Eol")))?null:(System.Int64?)reader["xcmDetail_Eol"];
					c.XcmDetail_PollTime = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_PollTime")))?null:(System.DateTime?)reader["xcmDetail_PollTime"];
					c.XcmDetail_Unit = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Unit")))?null:(System.Int32?)reader["xcmDetail_Unit"];
					// AcceptChanges after the copy marks the loaded values as the unchanged
					// baseline.
					c.EntityTrackingKey = key;	
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to use to refresh the entity.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable entity)
		{
			// An empty reader leaves the entity untouched.
			if (!reader.Read()) return;
			
			// Same column mapping as Fill, but without tracking checks or event suppression.
			entity.XcmDetail_Id = (System.Int32)reader["xcmDetail_Id"];
			entity.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
			entity.XcmDetail_Desc = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Desc")))?null:(System.String)reader["xcmDetail_Desc"];
			entity.XcmDetail_Max = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Max")))?null:(System.Int64?)reader["xcmDetail_Max"];
			entity.XcmDetail_Cur = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Cur")))?null:(System.Int64?)reader["xcmDetail_Cur"];
			entity.XcmDetail_Eol = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Eol")))?null:(System.Int64?)reader["xcmDetail_Eol"];
			entity.XcmDetail_PollTime = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_PollTime")))?null:(System.DateTime?)reader["xcmDetail_PollTime"];
			entity.XcmDetail_Unit = (reader.IsDBNull(reader.GetOrdinal("xcmDetail_Unit")))?null:(System.Int32?)reader["xcmDetail_Unit"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to use to refresh the entity.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable entity)
		{
			// Only the first row of the first table is read; an empty table throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.XcmDetail_Id = (System.Int32)dataRow["xcmDetail_Id"];
			entity.DiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			// Nullable columns are tested with Convert.IsDBNull because DataRow holds DBNull.Value
			// for null fields.
			entity.XcmDetail_Desc = Convert.IsDBNull(dataRow["xcmDetail_Desc"]) ? null : (System.String)dataRow["xcmDetail_Desc"];
			entity.XcmDetail_Max = Convert.IsDBNull(dataRow["xcmDetail_Max"]) ? null : (System.Int64?)dataRow["xcmDetail_Max"];
			entity.XcmDetail_Cur = Convert.IsDBNull(dataRow["xcmDetail_Cur"]) ? null : (System.Int64?)dataRow["xcmDetail_Cur"];
			entity.XcmDetail_Eol = Convert.IsDBNull(dataRow["xcmDetail_Eol"]) ? null : (System.Int64?)dataRow["xcmDetail_Eol"];
			entity.XcmDetail_PollTime = Convert.IsDBNull(dataRow["xcmDetail_PollTime"]) ? null : (System.DateTime?)dataRow["xcmDetail_PollTime"];
			entity.XcmDetail_Unit = Convert.IsDBNull(dataRow["xcmDetail_Unit"]) ? null : (System.Int32?)dataRow["xcmDetail_Unit"];
			entity.AcceptChanges();
		}
			
		#endregion "Custom - Helper Methods"
	}
	
	#region XcmDetailTableFilterBuilder
	
	/// <summary>
	/// Used to create a Sql Filter.
	/// </summary>
	[CLSCompliant(true)]
	public class XcmDetailTableFilterBuilder : SqlFilterBuilder<XcmDetailTableColumn>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the XcmDetailTableFilterBuilder class.
		/// </summary>
		public XcmDetailTableFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the XcmDetailTableFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Use true to compare without case sensitivity, otherwise set it to false.</param>
		public XcmDetailTableFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the XcmDetailTableFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Use true to compare without case sensitivity, otherwise set it to false.</param>
		/// <param name="useAnd">If true use the "and" operator, or if false use the "or" operator.</param>
		public XcmDetailTableFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion

	#region XcmDetailTableParameterBuilder
	
	/// <summary>
	/// Used to create a Parameterized Filter.
	/// </summary>
	[CLSCompliant(true)]
	public class XcmDetailTableParameterBuilder : ParameterizedSqlFilterBuilder<XcmDetailTableColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the XcmDetailTableParameterBuilder class.
		/// </summary>
		public XcmDetailTableParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the XcmDetailTableParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Use true to compare without case sensitivity, otherwise set it to false.</param>
		public XcmDetailTableParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the XcmDetailTableParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Use true to compare without case sensitivity, otherwise set it to false.</param>
		/// <param name="useAnd">If true use the "and" operator, or if false use the "or" operator.</param>
		public XcmDetailTableParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	
	#endregion
}
