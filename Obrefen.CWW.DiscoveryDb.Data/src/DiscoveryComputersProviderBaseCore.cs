using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryComputersProviderBase"/> implementation.
	/// It exposes methods for retrieving all <see cref="DiscoveryComputers"/> objects from the datasource
	/// using a variety of filters ranging from none, to paged, to filtering by indexed fields.
	///</summary>	
	public abstract class DiscoveryComputersProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersKey>
	{	
		#region Delete for Tracked Entities
		///<summary>
		/// Deletes a row from the DataSource, using the supplied transaction and primary key, for objects currently tracked by the <see cref="NIDiscoveryDbEntityFramework"/>.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name='co_CompRowID'></param>
		///<remarks>
		/// This does not trigger any event handlers tracked by the <see cref="NIDiscoveryDbEntityFramework"/>, and is meant to be used when an entity is marked for
		/// deletion - and the caches need to be updated accordingly.
		///</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 co_CompRowID);
		#endregion

		#region GetByCo_DomNameCurrent
		
		/// <summary>
		///		Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, int start, int pageLength, out int count);
		

		#endregion
		
		#region GetByCo_DevType
		
		/// <summary>
		///		Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DevType"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType, int start, int pageLength, out int count);
		

		#endregion
		
		#region GetByCo_OSTypeID
		
		/// <summary>
		///		Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID, int start, int pageLength, out int count);
		

		#endregion
		
		#region GetByCo_DomNameCurrentCo_CompNameCurrent
		
		/// <summary>
		///		Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out int count);
		

		#endregion
		
		#region GetByCo_CompUID
		
		/// <summary>
		///		Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompUID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID, int start, int pageLength, out int count);
		

		#endregion
		
		#region GetByCo_CompRowID
		
		/// <summary>
		///		Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompRowID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>An <see cref="DiscoveryComputers"/> class</returns>
		public abstract DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID, int start, int pageLength, out int count);
		

		#endregion
		
		#region Delete	
		
		///<summary>
		/// Deletes a row from the DataSource, using the supplied transaction and primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, DiscoveryComputersKey key)
		{
			// The key carries only the row id, so deleting by key is the same as deleting by that
			// id.
			return Delete(transactionManager, key.Co_CompRowID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="co_CompRowID"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 co_CompRowID)
		{
			// A null transaction manager runs the delete outside any caller-supplied transaction.
			return Delete(null, co_CompRowID);
		}
		#endregion Delete	
		#region GetByCo_DomNameCurrent
			
		/// <summary>
		///	Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DomNameCurrent(System.Int32 co_DomNameCurrent)
		{
			// The initial -1 is only there because an out argument needs a variable; the called
			// overload sets the total. Start 0 with int.MaxValue means the whole result as one
			// page.
			int count = -1;
			return GetByCo_DomNameCurrent(co_DomNameCurrent, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent)
		{
			int count = -1;
			return GetByCo_DomNameCurrent(transactionManager, co_DomNameCurrent, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DomNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_DomNameCurrent(transactionManager, co_DomNameCurrent, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DomNameCurrent(System.Int32 co_DomNameCurrent, int start, int pageLength)
		{
			// A null transaction manager runs the query outside any caller-supplied transaction;
			// the total count is discarded.
			int count =  -1;
			return GetByCo_DomNameCurrent(null, co_DomNameCurrent, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DomNameCurrent index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DomNameCurrent(System.Int32 co_DomNameCurrent, int start, int pageLength, out int count)
		{
			return GetByCo_DomNameCurrent(null, co_DomNameCurrent, start, pageLength, out count);
		}
		
		#endregion

		#region GetByCo_DevType
			
		/// <summary>
		///	Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DevType(System.Int32 co_DevType)
		{
			int count = -1;
			return GetByCo_DevType(co_DevType, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DevType"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType)
		{
			int count = -1;
			return GetByCo_DevType(transactionManager, co_DevType, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DevType"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DevType(TransactionManager transactionManager, System.Int32 co_DevType, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_DevType(transactionManager, co_DevType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DevType(System.Int32 co_DevType, int start, int pageLength)
		{
			int count =  -1;
			return GetByCo_DevType(null, co_DevType, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DevType index.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_DevType(System.Int32 co_DevType, int start, int pageLength, out int count)
		{
			return GetByCo_DevType(null, co_DevType, start, pageLength, out count);
		}
		
		#endregion

		#region GetByCo_OSTypeID
			
		/// <summary>
		///	Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_OSTypeID(System.Int32 co_OSTypeID)
		{
			int count = -1;
			return GetByCo_OSTypeID(co_OSTypeID, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_OSTypeID"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID)
		{
			int count = -1;
			return GetByCo_OSTypeID(transactionManager, co_OSTypeID, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_OSTypeID(TransactionManager transactionManager, System.Int32 co_OSTypeID, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_OSTypeID(transactionManager, co_OSTypeID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_OSTypeID(System.Int32 co_OSTypeID, int start, int pageLength)
		{
			int count =  -1;
			return GetByCo_OSTypeID(null, co_OSTypeID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Co_OSTypeID index.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers objects.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryComputers> GetByCo_OSTypeID(System.Int32 co_OSTypeID, int start, int pageLength, out int count)
		{
			return GetByCo_OSTypeID(null, co_OSTypeID, start, pageLength, out count);
		}
		
		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiscoveryComputers Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersKey key, int start, int pageLength)
		{
			// The key holds only the row id, so lookup goes through the primary key index. The
			// page arguments are passed on unchanged.
			return GetByCo_CompRowID(transactionManager, key.Co_CompRowID, start, pageLength);
		}
		
		#endregion

		#region GetByCo_DomNameCurrentCo_CompNameCurrent
			
		/// <summary>
		///	Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent)
		{
			int count = -1;
			// Returns a single entity, so the whole match is read as one page with no transaction.
			return GetByCo_DomNameCurrentCo_CompNameCurrent(null,co_DomNameCurrent, co_CompNameCurrent, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_DomNameCurrentCo_CompNameCurrent(null, co_DomNameCurrent, co_CompNameCurrent, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent)
		{
			int count = -1;
			return GetByCo_DomNameCurrentCo_CompNameCurrent(transactionManager, co_DomNameCurrent, co_CompNameCurrent, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(TransactionManager transactionManager, System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_DomNameCurrentCo_CompNameCurrent(transactionManager, co_DomNameCurrent, co_CompNameCurrent, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Co_DomNameCurrentCo_CompNameCurrentKey index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out int count)
		{
			return GetByCo_DomNameCurrentCo_CompNameCurrent(null, co_DomNameCurrent, co_CompNameCurrent, start, pageLength, out count);
		}
		
		#endregion

		#region GetByCo_CompUID
			
		/// <summary>
		///	Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="co_CompUID"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompUID(System.String co_CompUID)
		{
			int count = -1;
			// Single-entity lookup by unique id, read as one page from start 0 with no
			// transaction.
			return GetByCo_CompUID(null,co_CompUID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="co_CompUID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompUID(System.String co_CompUID, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_CompUID(null, co_CompUID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompUID"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID)
		{
			int count = -1;
			return GetByCo_CompUID(transactionManager, co_CompUID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompUID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompUID(TransactionManager transactionManager, System.String co_CompUID, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_CompUID(transactionManager, co_CompUID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UC_DiscoveryComputers_UID index.
		/// </summary>
		/// <param name="co_CompUID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompUID(System.String co_CompUID, int start, int pageLength, out int count)
		{
			return GetByCo_CompUID(null, co_CompUID, start, pageLength, out count);
		}
		
		#endregion

		#region GetByCo_CompRowID
			
		/// <summary>
		///	Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="co_CompRowID"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompRowID(System.Int32 co_CompRowID)
		{
			int count = -1;
			// Single-entity lookup by primary key, read as one page from start 0 with no
			// transaction.
			return GetByCo_CompRowID(null,co_CompRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="co_CompRowID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompRowID(System.Int32 co_CompRowID, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_CompRowID(null, co_CompRowID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompRowID"></param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID)
		{
			int count = -1;
			return GetByCo_CompRowID(transactionManager, co_CompRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object for ensuring the query runs within a transaction.</param>
		/// <param name="co_CompRowID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompRowID(TransactionManager transactionManager, System.Int32 co_CompRowID, int start, int pageLength)
		{
			int count = -1;
			return GetByCo_CompRowID(transactionManager, co_CompRowID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DiscoveryComputers index.
		/// </summary>
		/// <param name="co_CompRowID"></param>
		/// <param name="start">Record number, within the entire result set, to start the page.</param>
		/// <param name="pageLength">Max number of records to return.</param>
		/// <param name="count">Returns the total count of records affected by this query (regardless of the start and pageLength parameters).</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers"/> class.</returns>
		public  Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers GetByCo_CompRowID(System.Int32 co_CompRowID, int start, int pageLength, out int count)
		{
			return GetByCo_CompRowID(null, co_CompRowID, start, pageLength, out count);
		}
		
		#endregion

		#region Fill Collection
		
		/// <summary>
		/// Fill a TList&lt;DiscoveryComputers&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/>. This is assumed for be opened and have one or more paramter items for reading.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to read</param>
		/// <returns>A TList&lt;DiscoveryComputers&gt;.</returns>
		public static TList<DiscoveryComputers> Fill(IDataReader reader, TList<DiscoveryComputers> rows, int start, int pageLength)
		{	// advance to the starting row
			// Skip the first start rows without reading them. If the reader runs out first, the
			// list is returned as it was given, so a start beyond the end yields no new rows
			// rather than an error.
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}

			// Read at most pageLength rows after the skipped ones. For example, start 20 and
			// pageLength 10 add the 21st to the 30th rows; callers pass int.MaxValue to read
			// everything left.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				
				// Stays null when the entity factory is off, so EntityTrackingKey is then set to
				// null.
				string key = null;
		
				DiscoveryComputers c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Tracking key is the type name and the row id joined by a bar, e.g.
					// "DiscoveryComputers|42". A null row id becomes 0 here, and the same key is
					// later stored on the entity.
					key = new System.Text.StringBuilder("DiscoveryComputers")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("co_CompRowID")) ? 0 : (System.Int32)reader["co_CompRowID"]).ToString()).ToString();
					// May hand back an instance already tracked under this key instead of a new
					// one, so a row read twice can map to the same object.
					c = EntityManager.LocateOrCreate<DiscoveryComputers>(key.ToString(), "DiscoveryComputers", DataRepository.Provider.EntityCreationalFactoryType, DataRepository.Provider.EnableEntityTracking);
				}
				else
					c = new DiscoveryComputers();
				// Only copy column values into the entity when tracking is off, the entity is new,
				// or the load policy allows overwriting its state. PreserveChanges keeps an entity
				// with local changes as it is; DiscardChanges overwrites changed ones too.
				// Otherwise the tracked instance is added unchanged.
				if (
					!DataRepository.Provider.EnableEntityTracking || 
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					// Events stay off while the columns are copied, so loading does not raise
					// per-property change notifications; they are turned back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// Non-nullable columns are cast directly; a DBNull in any of them makes the
					// cast throw. Nullable columns are checked with IsDBNull first and become
					// null.
					c.Co_CompRowID = (System.Int32)reader["co_CompRowID"];
					c.Co_CompUID = (System.String)reader["co_CompUID"];
					c.Co_DomNameCurrent = (System.Int32)reader["co_DomNameCurrent"];
					c.Co_DomNamePrevious = (reader.IsDBNull(reader.GetOrdinal("co_DomNamePrevious")))?null:(System.String)reader["co_DomNamePrevious"];
					c.Co_CompNameCurrent = (System.String)reader["co_CompNameCurrent"];
					c.Co_CompNamePrevious = (reader.IsDBNull(reader.GetOrdinal("co_CompNamePrevious")))?null:(System.String)reader["co_CompNamePrevious"];
					c.Co_NameDNS = (reader.IsDBNull(reader.GetOrdinal("co_NameDNS")))?null:(System.String)reader["co_NameDNS"];
					c.Co_NameActiveDirectory = (reader.IsDBNull(reader.GetOrdinal("co_NameActiveDirectory")))?null:(System.String)reader["co_NameActiveDirectory"];
					c.Co_HasBeenImported = (System.Boolean)reader["co_HasBeenImported"];
					c.Co_BasicDataStatusCode = (System.Int32)reader["co_BasicDataStatusCode"];
					c.Co_DetailDataStatusCode = (reader.IsDBNull(reader.GetOrdinal("co_DetailDataStatusCode")))?null:(System.Int32?)reader["co_DetailDataStatusCode"];
					c.Co_InMasterBrowserList = (reader.IsDBNull(reader.GetOrdinal("co_InMasterBrowserList")))?null:(System.Boolean?)reader["co_InMasterBrowserList"];
					c.Co_ICMPPingState = (reader.IsDBNull(reader.GetOrdinal("co_ICMPPingState")))?null:(System.Boolean?)reader["co_ICMPPingState"];
					c.Co_BestIPAddress = (reader.IsDBNull(reader.GetOrdinal("co_BestIPAddress")))?null:(System.String)reader["co_BestIPAddress"];
					c.Co_BestMACAddress = (reader.IsDBNull(reader.GetOrdinal("co_BestMACAddress")))?null:(System.String)reader["co_BestMACAddress"];
					c.Co_OSTypeID = (System.Int32)reader["co_OSTypeID"];
					c.Co_OSVersion = (reader.IsDBNull(reader.GetOrdinal("co_OSVersion")))?null:(System.String)reader["co_OSVersion"];
					c.Co_OSBuildNumber = (reader.IsDBNull(reader.GetOrdinal("co_OSBuildNumber")))?null:(System.String)reader["co_OSBuildNumber"];
					c.Co_OSComment = (reader.IsDBNull(reader.GetOrdinal("co_OSComment")))?null:(System.String)reader["co_OSComment"];
					c.Co_OSManufacturer = (reader.IsDBNull(reader.GetOrdinal("co_OSManufacturer")))?null:(System.String)reader["co_OSManufacturer"];
					c.Co_OSSerialNumber = (reader.IsDBNull(reader.GetOrdinal("co_OSSerialNumber")))?null:(System.String)reader["co_OSSerialNumber"];
					c.Co_OSServicePackLevel = (reader.IsDBNull(reader.GetOrdinal("co_OSServicePackLevel")))?null:(System.String)reader["co_OSServicePackLevel"];
					c.Co_OSOwnerName = (reader.IsDBNull(reader.GetOrdinal("co_OSOwnerName")))?null:(System.String)reader["co_OSOwnerName"];
					c.Co_OSTimeZone = (reader.IsDBNull(reader.GetOrdinal("co_OSTimeZone")))?null:(System.String)reader["co_OSTimeZone"];
					// Cast to byte, so the column must come back as a byte-typed value for the
					// unboxing to succeed.
					c.Co_CPUNumberOfProcessors = (reader.IsDBNull(reader.GetOrdinal("co_CPUNumberOfProcessors")))?null:(System.Byte?)reader["co_CPUNumberOfProcessors"];
					c.Co_CPUType = (reader.IsDBNull(reader.GetOrdinal("co_CPUType")))?null:(System.String)reader["co_CPUType"];
					c.Co_CPUSpeedMhz = (reader.IsDBNull(reader.GetOrdinal("co_CPUSpeedMhz")))?null:(System.Int32?)reader["co_CPUSpeedMhz"];
					c.Co_CPULoadPercent = (reader.IsDBNull(reader.GetOrdinal("co_CPULoadPercent")))?null:(System.Int32?)reader["co_CPULoadPercent"];
					c.Co_DevType = (System.Int32)reader["co_DevType"];
					c.Co_DevSerialNumber = (reader.IsDBNull(reader.GetOrdinal("co_DevSerialNumber")))?null:(System.String)reader["co_DevSerialNumber"];
					c.Co_DevManufacturer = (reader.IsDBNull(reader.GetOrdinal("co_DevManufacturer")))?null:(System.String)reader["co_DevManufacturer"];
					c.Co_DevModel = (reader.IsDBNull(reader.GetOrdinal("co_DevModel")))?null:(System.String)reader["co_DevModel"];
					c.Co_DevChassisTypeBitField = (reader.IsDBNull(reader.GetOrdinal("co_DevChassisTypeBitField")))?null:(System.Int32?)reader["co_DevChassisTypeBitField"];
					c.Co_DevBIOSVersion = (reader.IsDBNull(reader.GetOrdinal("co_DevBIOSVersion")))?null:(System.String)reader["co_DevBIOSVersion"];
					c.Co_PhysMemTotalMB = (reader.IsDBNull(reader.GetOrdinal("co_PhysMemTotalMB")))?null:(System.Int32?)reader["co_PhysMemTotalMB"];
					c.Co_PhysMemFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_PhysMemFreeMB")))?null:(System.Int32?)reader["co_PhysMemFreeMB"];
					c.Co_HDiskTotalMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskTotalMB")))?null:(System.Int32?)reader["co_HDiskTotalMB"];
					c.Co_HDiskFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskFreeMB")))?null:(System.Int32?)reader["co_HDiskFreeMB"];
					c.Co_HDiskSpoolerFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskSpoolerFreeMB")))?null:(System.Int32?)reader["co_HDiskSpoolerFreeMB"];
					c.Co_DiscoveryDate = (System.DateTime)reader["co_DiscoveryDate"];
					c.Co_BasicAttemptTime = (reader.IsDBNull(reader.GetOrdinal("co_BasicAttemptTime")))?null:(System.DateTime?)reader["co_BasicAttemptTime"];
					c.Co_BasicFetchTime = (reader.IsDBNull(reader.GetOrdinal("co_BasicFetchTime")))?null:(System.DateTime?)reader["co_BasicFetchTime"];
					c.Co_DetailAttemptTime = (reader.IsDBNull(reader.GetOrdinal("co_DetailAttemptTime")))?null:(System.DateTime?)reader["co_DetailAttemptTime"];
					c.Co_DetailFetchTime = (reader.IsDBNull(reader.GetOrdinal("co_DetailFetchTime")))?null:(System.DateTime?)reader["co_DetailFetchTime"];
					c.Co_CwwVersion = (reader.IsDBNull(reader.GetOrdinal("co_CwwVersion")))?null:(System.String)reader["co_CwwVersion"];
					c.Co_OSTypeString = (reader.IsDBNull(reader.GetOrdinal("co_OSTypeString")))?null:(System.String)reader["co_OSTypeString"];
					c.Co_OSArchitectureType = (reader.IsDBNull(reader.GetOrdinal("co_OSArchitectureType")))?null:(System.String)reader["co_OSArchitectureType"];
					c.EntityTrackingKey = key;
					// Marks the freshly read values as the unchanged baseline, so the entity is
					// not seen as modified right after loading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added whether or not its fields were overwritten above, so a tracked entity with
				// kept local changes still appears in the result.
				rows.Add(c);
			}
			return rows;
		}
		
		#endregion

		#region Refresh

		/// <summary>
		/// Refreshes the <see cref="DiscoveryComputers"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to use when refreshing the <see cref="DiscoveryComputers"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryComputers"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DiscoveryComputers entity)
		{
			// Reads only the first row; with no row the entity is left untouched and nothing is
			// accepted.
			if (!reader.Read()) return;
			
			entity.Co_CompRowID = (System.Int32)reader["co_CompRowID"];
			entity.Co_CompUID = (System.String)reader["co_CompUID"];
			entity.Co_DomNameCurrent = (System.Int32)reader["co_DomNameCurrent"];
			entity.Co_DomNamePrevious = (reader.IsDBNull(reader.GetOrdinal("co_DomNamePrevious")))?null:(System.String)reader["co_DomNamePrevious"];
			entity.Co_CompNameCurrent = (System.String)reader["co_CompNameCurrent"];
			entity.Co_CompNamePrevious = (reader.IsDBNull(reader.GetOrdinal("co_CompNamePrevious")))?null:(System.String)reader["co_CompNamePrevious"];
			entity.Co_NameDNS = (reader.IsDBNull(reader.GetOrdinal("co_NameDNS")))?null:(System.String)reader["co_NameDNS"];
			entity.Co_NameActiveDirectory = (reader.IsDBNull(reader.GetOrdinal("co_NameActiveDirectory")))?null:(System.String)reader["co_NameActiveDirectory"];
			entity.Co_HasBeenImported = (System.Boolean)reader["co_HasBeenImported"];
			entity.Co_BasicDataStatusCode = (System.Int32)reader["co_BasicDataStatusCode"];
			entity.Co_DetailDataStatusCode = (reader.IsDBNull(reader.GetOrdinal("co_DetailDataStatusCode")))?null:(System.Int32?)reader["co_DetailDataStatusCode"];
			entity.Co_InMasterBrowserList = (reader.IsDBNull(reader.GetOrdinal("co_InMasterBrowserList")))?null:(System.Boolean?)reader["co_InMasterBrowserList"];
			entity.Co_ICMPPingState = (reader.IsDBNull(reader.GetOrdinal("co_ICMPPingState")))?null:(System.Boolean?)reader["co_ICMPPingState"];
			entity.Co_BestIPAddress = (reader.IsDBNull(reader.GetOrdinal("co_BestIPAddress")))?null:(System.String)reader["co_BestIPAddress"];
			entity.Co_BestMACAddress = (reader.IsDBNull(reader.GetOrdinal("co_BestMACAddress")))?null:(System.String)reader["co_BestMACAddress"];
			entity.Co_OSTypeID = (System.Int32)reader["co_OSTypeID"];
			entity.Co_OSVersion = (reader.IsDBNull(reader.GetOrdinal("co_OSVersion")))?null:(System.String)reader["co_OSVersion"];
			entity.Co_OSBuildNumber = (reader.IsDBNull(reader.GetOrdinal("co_OSBuildNumber")))?null:(System.String)reader["co_OSBuildNumber"];
			entity.Co_OSComment = (reader.IsDBNull(reader.GetOrdinal("co_OSComment")))?null:(System.String)reader["co_OSComment"];
			entity.Co_OSManufacturer = (reader.IsDBNull(reader.GetOrdinal("co_OSManufacturer")))?null:(System.String)reader["co_OSManufacturer"];
			entity.Co_OSSerialNumber = (reader.IsDBNull(reader.GetOrdinal("co_OSSerialNumber")))?null:(System.String)reader["co_OSSerialNumber"];
			entity.Co_OSServicePackLevel = (reader.IsDBNull(reader.GetOrdinal("co_OSServicePackLevel")))?null:(System.String)reader["co_OSServicePackLevel"];
			entity.Co_OSOwnerName = (reader.IsDBNull(reader.GetOrdinal("co_OSOwnerName")))?null:(System.String)reader["co_OSOwnerName"];
			entity.Co_OSTimeZone = (reader.IsDBNull(reader.GetOrdinal("co_OSTimeZone")))?null:(System.String)reader["co_OSTimeZone"];
			entity.Co_CPUNumberOfProcessors = (reader.IsDBNull(reader.GetOrdinal("co_CPUNumberOfProcessors")))?null:(System.Byte?)reader["co_CPUNumberOfProcessors"];
			entity.Co_CPUType = (reader.IsDBNull(reader.GetOrdinal("co_CPUType")))?null:(System.String)reader["co_CPUType"];
			entity.Co_CPUSpeedMhz = (reader.IsDBNull(reader.GetOrdinal("co_CPUSpeedMhz")))?null:(System.Int32?)reader["co_CPUSpeedMhz"];
			entity.Co_CPULoadPercent = (reader.IsDBNull(reader.GetOrdinal("co_CPULoadPercent")))?null:(System.Int32?)reader["co_CPULoadPercent"];
			entity.Co_DevType = (System.Int32)reader["co_DevType"];
			entity.Co_DevSerialNumber = (reader.IsDBNull(reader.GetOrdinal("co_DevSerialNumber")))?null:(System.String)reader["co_DevSerialNumber"];
			entity.Co_DevManufacturer = (reader.IsDBNull(reader.GetOrdinal("co_DevManufacturer")))?null:(System.String)reader["co_DevManufacturer"];
			entity.Co_DevModel = (reader.IsDBNull(reader.GetOrdinal("co_DevModel")))?null:(System.String)reader["co_DevModel"];
			entity.Co_DevChassisTypeBitField = (reader.IsDBNull(reader.GetOrdinal("co_DevChassisTypeBitField")))?null:(System.Int32?)reader["co_DevChassisTypeBitField"];
			entity.Co_DevBIOSVersion = (reader.IsDBNull(reader.GetOrdinal("co_DevBIOSVersion")))?null:(System.String)reader["co_DevBIOSVersion"];
			entity.Co_PhysMemTotalMB = (reader.IsDBNull(reader.GetOrdinal("co_PhysMemTotalMB")))?null:(System.Int32?)reader["co_PhysMemTotalMB"];
			entity.Co_PhysMemFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_PhysMemFreeMB")))?null:(System.Int32?)reader["co_PhysMemFreeMB"];
			entity.Co_HDiskTotalMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskTotalMB")))?null:(System.Int32?)reader["co_HDiskTotalMB"];
			entity.Co_HDiskFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskFreeMB")))?null:(System.Int32?)reader["co_HDiskFreeMB"];
			entity.Co_HDiskSpoolerFreeMB = (reader.IsDBNull(reader.GetOrdinal("co_HDiskSpoolerFreeMB")))?null:(System.Int32?)reader["co_HDiskSpoolerFreeMB"];
			entity.Co_DiscoveryDate = (System.DateTime)reader["co_DiscoveryDate"];
			entity.Co_BasicAttemptTime = (reader.IsDBNull(reader.GetOrdinal("co_BasicAttemptTime")))?null:(System.DateTime?)reader["co_BasicAttemptTime"];
			entity.Co_BasicFetchTime = (reader.IsDBNull(reader.GetOrdinal("co_BasicFetchTime")))?null:(System.DateTime?)reader["co_BasicFetchTime"];
			entity.Co_DetailAttemptTime = (reader.IsDBNull(reader.GetOrdinal("co_DetailAttemptTime")))?null:(System.DateTime?)reader["co_DetailAttemptTime"];
			entity.Co_DetailFetchTime = (reader.IsDBNull(reader.GetOrdinal("co_DetailFetchTime")))?null:(System.DateTime?)reader["co_DetailFetchTime"];
			entity.Co_CwwVersion = (reader.IsDBNull(reader.GetOrdinal("co_CwwVersion")))?null:(System.String)reader["co_CwwVersion"];
			entity.Co_OSTypeString = (reader.IsDBNull(reader.GetOrdinal("co_OSTypeString")))?null:(System.String)reader["co_OSTypeString"];
			entity.Co_OSArchitectureType = (reader.IsDBNull(reader.GetOrdinal("co_OSArchitectureType")))?null:(System.String)reader["co_OSArchitectureType"];
			// Makes the refreshed values the new baseline so they do not count as pending changes.
			entity.AcceptChanges();
		}
		#endregion

		#region Refresh

		/// <summary>
		/// Refreshes the <see cref="DiscoveryComputers"/> object from a <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> object to use when refreshing the <see cref="DiscoveryComputers"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryComputers"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DiscoveryComputers entity)
		{
			// Expects at least one table holding at least one row; only the first row of the first
			// table is used, and an empty set makes the indexer throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Co_CompRowID = (System.Int32)dataRow["co_CompRowID"];
			entity.Co_CompUID = (System.String)dataRow["co_CompUID"];
			entity.Co_DomNameCurrent = (System.Int32)dataRow["co_DomNameCurrent"];
			// Nullable columns are tested with Convert.IsDBNull and mapped to null; the others are
			// cast directly and throw on DBNull.
			entity.Co_DomNamePrevious = Convert.IsDBNull(dataRow["co_DomNamePrevious"]) ? null : (System.String)dataRow["co_DomNamePrevious"];
			entity.Co_CompNameCurrent = (System.String)dataRow["co_CompNameCurrent"];
			entity.Co_CompNamePrevious = Convert.IsDBNull(dataRow["co_CompNamePrevious"]) ? null : (System.String)dataRow["co_CompNamePrevious"];
			entity.Co_NameDNS = Convert.IsDBNull(dataRow["co_NameDNS"]) ? null : (System.String)dataRow["co_NameDNS"];
			entity.Co_NameActiveDirectory = Convert.IsDBNull(dataRow["co_NameActiveDirectory"]) ? null : (System.String)dataRow["co_NameActiveDirectory"];
			entity.Co_HasBeenImported = (System.Boolean)dataRow["co_HasBeenImported"];
			entity.Co_BasicDataStatusCode = (System.Int32)dataRow["co_BasicDataStatusCode"];
			entity.Co_DetailDataStatusCode = Convert.IsDBNull(dataRow["co_DetailDataStatusCode"]) ? null : (System.Int32?)dataRow["co_DetailDataStatusCode"];
			entity.Co_InMasterBrowserList = Convert.IsDBNull(dataRow["co_InMasterBrowserList"]) ? null : (System.Boolean?)dataRow["co_InMasterBrowserList"];
			entity.Co_ICMPPingState = Convert.IsDBNull(dataRow["co_ICMPPingState"]) ? null : (System.Boolean?)dataRow["co_ICMPPingState"];
			entity.Co_BestIPAddress = Convert.IsDBNull(dataRow["co_BestIPAddress"]) ? null : (System.String)dataRow["co_BestIPAddress"];
			entity.Co_BestMACAddress = Convert.IsDBNull(dataRow["co_BestMACAddress"]) ? null : (System.String)dataRow["co_BestMACAddress"];
			entity.Co_OSTypeID = (System.Int32)dataRow["co_OSTypeID"];
			entity.Co_OSVersion = Convert.IsDBNull(dataRow["co_OSVersion"]) ? null : (System.String)dataRow["co_OSVersion"];
			entity.Co_OSBuildNumber = Convert.IsDBNull(dataRow["co_OSBuildNumber"]) ? null : (System.String)dataRow["co_OSBuildNumber"];
			entity.Co_OSComment = Convert.IsDBNull(dataRow["co_OSComment"]) ? null : (System.String)dataRow["co_OSComment"];
			entity.Co_OSManufacturer = Convert.IsDBNull(dataRow["co_OSManufacturer"]) ? null : (System.String)dataRow["co_OSManufacturer"];
			entity.Co_OSSerialNumber = Convert.IsDBNull(dataRow["co_OSSerialNumber"]) ? null : (System.String)dataRow["co_OSSerialNumber"];
			entity.Co_OSServicePackLevel = Convert.IsDBNull(dataRow["co_OSServicePackLevel"]) ? null : (System.String)dataRow["co_OSServicePackLevel"];
			entity.Co_OSOwnerName = Convert.IsDBNull(dataRow["co_OSOwnerName"]) ? null : (System.String)dataRow["co_OSOwnerName"];
			entity.Co_OSTimeZone = Convert.IsDBNull(dataRow["co_OSTimeZone"]) ? null : (System.String)dataRow["co_OSTimeZone"];
			entity.Co_CPUNumberOfProcessors = Convert.IsDBNull(dataRow["co_CPUNumberOfProcessors"]) ? null : (System.Byte?)dataRow["co_CPUNumberOfProcessors"];
			entity.Co_CPUType = Convert.IsDBNull(dataRow["co_CPUType"]) ? null : (System.String)dataRow["co_CPUType"];
			entity.Co_CPUSpeedMhz = Convert.IsDBNull(dataRow["co_CPUSpeedMhz"]) ? null : (System.Int32?)dataRow["co_CPUSpeedMhz"];
			entity.Co_CPULoadPercent = Convert.IsDBNull(dataRow["co_CPULoadPercent"]) ? null : (System.Int32?)dataRow["co_CPULoadPercent"];
			entity.Co_DevType = (System.Int32)dataRow["co_DevType"];
			entity.Co_DevSerialNumber = Convert.IsDBNull(dataRow["co_DevSerialNumber"]) ? null : (System.String)dataRow["co_DevSerialNumber"];
			entity.Co_DevManufacturer = Convert.IsDBNull(dataRow["co_DevManufacturer"]) ? null : (System.String)dataRow["co_DevManufacturer"];
			entity.Co_DevModel = Convert.IsDBNull(dataRow["co_DevModel"]) ? null : (System.String)dataRow["co_DevModel"];
			entity.Co_DevChassisTypeBitField = Convert.IsDBNull(dataRow["co_DevChassisTypeBitField"]) ? null : (System.Int32?)dataRow["co_DevChassisTypeBitField"];
			entity.Co_DevBIOSVersion = Convert.IsDBNull(dataRow["co_DevBIOSVersion"]) ? null : (System.String)dataRow["co_DevBIOSVersion"];
			entity.Co_PhysMemTotalMB = Convert.IsDBNull(dataRow["co_PhysMemTotalMB"]) ? null : (System.Int32?)dataRow["co_PhysMemTotalMB"];
			entity.Co_PhysMemFreeMB = Convert.IsDBNull(dataRow["co_PhysMemFreeMB"]) ? null : (System.Int32?)dataRow["co_PhysMemFreeMB"];
			entity.Co_HDiskTotalMB = Convert.IsDBNull(dataRow["co_HDiskTotalMB"]) ? null : (System.Int32?)dataRow["co_HDiskTotalMB"];
			entity.Co_HDiskFreeMB = Convert.IsDBNull(dataRow["co_HDiskFreeMB"]) ? null : (System.Int32?)dataRow["co_HDiskFreeMB"];
			entity.Co_HDiskSpoolerFreeMB = Convert.IsDBNull(dataRow["co_HDiskSpoolerFreeMB"]) ? null : (System.Int32?)dataRow["co_HDiskSpoolerFreeMB"];
			entity.Co_DiscoveryDate = (System.DateTime)dataRow["co_DiscoveryDate"];
			entity.Co_BasicAttemptTime = Convert.IsDBNull(dataRow["co_BasicAttemptTime"]) ? null : (System.DateTime?)dataRow["co_BasicAttemptTime"];
			entity.Co_BasicFetchTime = Convert.IsDBNull(dataRow["co_BasicFetchTime"]) ? null : (System.DateTime?)dataRow["co_BasicFetchTime"];
			entity.Co_DetailAttemptTime = Convert.IsDBNull(dataRow["co_DetailAttemptTime"]) ? null : (System.DateTime?)dataRow["co_DetailAttemptTime"];
			entity.Co_DetailFetchTime = Convert.IsDBNull(dataRow["co_DetailFetchTime"]) ? null : (System.DateTime?)dataRow["co_DetailFetchTime"];
			entity.Co_CwwVersion = Convert.IsDBNull(dataRow["co_CwwVersion"]) ? null : (System.String)dataRow["co_CwwVersion"];
			entity.Co_OSTypeString = Convert.IsDBNull(dataRow["co_OSTypeString"]) ? null : (System.String)dataRow["co_OSTypeString"];
			entity.Co_OSArchitectureType = Convert.IsDBNull(dataRow["co_OSArchitectureType"]) ? null : (System.String)dataRow["co_OSArchitectureType"];
			// Makes the refreshed values the new baseline so they do not count as pending changes.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the <see cref="IDeepEntity.ChildPropertyNames"/> that is Lazy Loaded.
		/// </remarks>		
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>		
		/// <param name="entity">The <see cref="DiscoveryComputers"/> object to load.</param>
		/// <param name="deep">Boolean. True will deep load.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> which could be IncludeChildren, ExcludeChilden.</param>
		/// <param name="childTypes">System.Type Array. For DeepLoad, what Type of child property objects to include or exclude that matches the <see cref="DeepLoadType"/>.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> object which tracks the current path and whats been loaded for a Deep Operation.</param>	
		/// <remarks>Internal use only.</remarks>
		internal override void DeepLoad(TransactionManager transactionManager, DiscoveryComputers entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if(entity == null)
				return;
				
			// ComputerDomains, 1:1, Load Property, Not Type Safe
			if (CanDeepLoad(entity, "ComputerDomains|Co_DomNameCurrentSource", deepLoadType, innerList) 
				&& entity.Co_DomNameCurrentSource == null)
			{
				// The related record is first looked up among tracked entities by its key built
				// from the foreign key value; the database is queried only when none is found.
				object[] pkItems = new object[1];
				pkItems[0] = entity.Co_DomNameCurrent;
				Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(tmpEntity != null)
					entity.Co_DomNameCurrentSource = tmpEntity;
				else
					entity.Co_DomNameCurrentSource = DataRepository.ComputerDomainsProvider.GetByDo_DomRowID(transactionManager, entity.Co_DomNameCurrent);
				
				// Deep load child collections  
				if (deep && entity.Co_DomNameCurrentSource != null) 
				{
					// Children of the related record are skipped while it is deep loaded, so only
					// this entity's own collections are loaded at this level. The flag is reset
					// right after so later branches are not affected.
					innerList.SkipChildren = true;
					DataRepository.ComputerDomainsProvider.DeepLoad(transactionManager, entity.Co_DomNameCurrentSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

			// DeviceTypes, 1:1, Load Property, Not Type Safe
			if (CanDeepLoad(entity, "DeviceTypes|Co_DevTypeSource", deepLoadType, innerList) 
				&& entity.Co_DevTypeSource == null)
			{
				// Same lookup-then-query order as for the domain, keyed by the device type value.
				object[] pkItems = new object[1];
				pkItems[0] = entity.Co_DevType;
				Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(tmpEntity != null)
					entity.Co_DevTypeSource = tmpEntity;
				else
					entity.Co_DevTypeSource = DataRepository.DeviceTypesProvider.GetByDt_DevType(transactionManager, entity.Co_DevType);
				
				// Deep load child collections  
				if (deep && entity.Co_DevTypeSource != null) 
				{
					// Children are skipped for the related record and the flag is restored
					// afterwards, as for the domain.
					innerList.SkipChildren = true;
					DataRepository.DeviceTypesProvider.DeepLoad(transactionManager, entity.Co_DevTypeSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}

			// ComputerOSTypes, 1:1, Load Property, Not Type Safe
			if (CanDeepLoad(entity, "ComputerOSTypes|Co_OSTypeIDSource", deepLoadType, innerList) 
				&& entity.Co_OSTypeIDSource == null)
			{
				// Same lookup-then-query order as for the domain, keyed by the OS type id.
				object[] pkItems = new object[1];
				pkItems[0] = entity.Co_OSTypeID;
				Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes), pkItems), DataRepository.Provider.EnableEntityTracking);
				if(tmpEntity != null)
					entity.Co_OSTypeIDSource = tmpEntity;
				else
					entity.Co_OSTypeIDSource = DataRepository.ComputerOSTypesProvider.GetByOs_OSTypeID(transactionManager, entity.Co_OSTypeID);
				
				// Deep load child collections  
				if (deep && entity.Co_OSTypeIDSource != null) 
				{
					// Children are skipped for the related record and the flag is restored
					// afterwards, as for the domain.
					innerList.SkipChildren = true;
					DataRepository.ComputerOSTypesProvider.DeepLoad(transactionManager, entity.Co_OSTypeIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			
			// This handles one level past the branch objects
			
			// We create a separate list for these deep loads that depend on the primary deep loaded info above
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();
						

			// List<Applications>
			// DeepLoad keys ; FK_Applications_DiscoveryComputers
			if (CanDeepLoad(entity, "List<Applications>|ApplicationsCollection", deepLoadType, innerList)) 
			{
				// Replaces whatever collection the entity held with the rows read by this
				// computer's row id.
				entity.ApplicationsCollection = DataRepository.ApplicationsProvider.GetByAp_CompRowID(transactionManager, entity.Co_CompRowID);

				// The deeper load of the collection is queued, not run, so all direct relations of
				// this entity are in place before any child goes deeper. The dictionary key is the
				// property name, so each collection is queued at most once.
				if (deep && entity.ApplicationsCollection.Count > 0)
				{
					// Arguments are passed by position through DynamicInvoke, so their order must
					// match the DeepLoadHandle signature exactly.
					deepHandles.Add("ApplicationsCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.Applications>) DataRepository.ApplicationsProvider.DeepLoad,
					new object[] { transactionManager, entity.ApplicationsCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
	
			// List<ComputerDiscoveredBy>
			// DeepLoad keys ; FK_ComputerDiscoveredBy_DiscoveryComputers
			if (CanDeepLoad(entity, "List<ComputerDiscoveredBy>|ComputerDiscoveredByCollection", deepLoadType, innerList)) 
			{
				// Replaces whatever collection the entity held with the rows read by this
				// computer's row id.
				entity.ComputerDiscoveredByCollection = DataRepository.ComputerDiscoveredByProvider.GetByCdb_CompRowID(transactionManager, entity.Co_CompRowID);

				// Queued like the applications collection and run after all direct relations are
				// loaded.
				if (deep && entity.ComputerDiscoveredByCollection.Count > 0)
				{
					deepHandles.Add("ComputerDiscoveredByCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy>) DataRepository.ComputerDiscoveredByProvider.DeepLoad,
					new object[] { transactionManager, entity.ComputerDiscoveredByCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
	

			// Execute all DeepHandles
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			// Queued loads have run in the loop above; the dictionary is dropped afterwards.
			deepHandles = null;			
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the DiscoveryComputers object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// However for Many To Many relationships, only the intermediate table items are saved.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections in the <see cref="IDeepEntity.ChildPropertyNames"/> that is Lazy Loaded.
		/// </remarks>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryComputers"/> instance.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> which could be IncludeChildren, ExcludeChilden.</param>
		/// <param name="childTypes">System.Type Array. For DeepSave, what Type of child property objects to include or exclude that matches the <see cref="DeepSaveType"/>.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> object which tracks the current path and whats been saved for a Deep Operation.</param>
		/// <returns>Returns true on successful save.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, DiscoveryComputers entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if(entity == null)
				return false;
			
			// Parent records are saved before this entity, and their key is copied back into the
			// foreign key so this row points at the parent as it stands after its save.
			if (CanDeepSave(entity, "ComputerDomains|Co_DomNameCurrentSource", deepSaveType, innerList) 
				&& entity.Co_DomNameCurrentSource != null)
			{
				// Saved within the same transaction as the computer, so both can commit or roll
				// back together when a transaction is given.
				DataRepository.ComputerDomainsProvider.Save(transactionManager, entity.Co_DomNameCurrentSource);
				entity.Co_DomNameCurrent = entity.Co_DomNameCurrentSource.Do_DomRowID;
			}

			if (CanDeepSave(entity, "DeviceTypes|Co_DevTypeSource", deepSaveType, innerList) 
				&& entity.Co_DevTypeSource != null)
			{
				// Saved first and its key copied into the device type column, as for the domain.
				DataRepository.DeviceTypesProvider.Save(transactionManager, entity.Co_DevTypeSource);
				entity.Co_DevType = entity.Co_DevTypeSource.Dt_DevType;
			}
			
			if (CanDeepSave(entity, "ComputerOSTypes|Co_OSTypeIDSource", deepSaveType, innerList) 
				&& entity.Co_OSTypeIDSource != null)
			{
				// Saved first and its key copied into the OS type column, as for the domain.
				DataRepository.ComputerOSTypesProvider.Save(transactionManager, entity.Co_OSTypeIDSource);
				entity.Co_OSTypeID = entity.Co_OSTypeIDSource.Os_OSTypeID;
			}
		
			// Save my self first
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			// Collection of the above delegates to invoke after saving Me
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			
			// Save Children, One to Many, List<>
			
			// Save 'List<Applications>'
			if (CanDeepSave(entity.ApplicationsCollection, "List<Applications>|ApplicationsCollection", deepSaveType, innerList)) 
			{
				// Each child's foreign key is set before saving the collection. A child pointing
				// at its own computer object takes that object's row id; otherwise it takes this
				// computer's id, which is read after this entity was saved.
				foreach(Obrefen.CWW.DiscoveryDb.Entities.Applications child in entity.ApplicationsCollection)
				{
					if(child.Ap_CompRowIDSource != null)
					{
						child.Ap_CompRowID = child.Ap_CompRowIDSource.Co_CompRowID;
					}
					else
					{
						child.Ap_CompRowID = entity.Co_CompRowID;
					}

				}
				// Saving is skipped only when there is nothing to insert, update or delete. A
				// collection whose items were all removed is still saved so the deletions reach
				// the database.
				if (entity.ApplicationsCollection.Count > 0 || entity.ApplicationsCollection.DeletedItems.Count > 0)
				{
				DataRepository.ApplicationsProvider.Save(transactionManager, entity.ApplicationsCollection);
				
				// The deeper save of the children is queued and run after all direct collections
				// are saved. Arguments are passed by position, so their order must match the
				// DeepSaveHandle signature.
				deepHandles.Add(
				new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.Applications>(DataRepository.ApplicationsProvider.DeepSave),
				new object[] { transactionManager, entity.ApplicationsCollection, deepSaveType, childTypes, innerList }
				);
				}
			}
			
			// Save 'List<ComputerDiscoveredBy>'
			if (CanDeepSave(entity.ComputerDiscoveredByCollection, "List<ComputerDiscoveredBy>|ComputerDiscoveredByCollection", deepSaveType, innerList)) 
			{
				// Foreign keys are set the same way as for applications, taking this computer's id
				// when no own source object is set.
				foreach(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy child in entity.ComputerDiscoveredByCollection)
				{
					if(child.Cdb_CompRowIDSource != null)
					{
						child.Cdb_CompRowID = child.Cdb_CompRowIDSource.Co_CompRowID;
					}
					else
					{
						child.Cdb_CompRowID = entity.Co_CompRowID;
					}

				}
				// Saved even when empty if it holds deleted items, so removals are written.
				if (entity.ComputerDiscoveredByCollection.Count > 0 || entity.ComputerDiscoveredByCollection.DeletedItems.Count > 0)
				{
				DataRepository.ComputerDiscoveredByProvider.Save(transactionManager, entity.ComputerDiscoveredByCollection);
				
				// Queued and run after all direct collections are saved, with arguments in
				// DeepSaveHandle order.
				deepHandles.Add(
				new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy>(DataRepository.ComputerDiscoveredByProvider.DeepSave),
				new object[] { transactionManager, entity.ComputerDiscoveredByCollection, deepSaveType, childTypes, innerList }
				);
				}
			}
			

			// Execute all DeepSaveHandles
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			
			// True is returned once all steps have run; failures in the saves surface as
			// exceptions rather than a false result.
			return true;
		}
		#endregion
	} // end class
} // end namespace
