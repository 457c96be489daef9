#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{		
	///<summary>
	/// This class represents the base class for data access (persistence) for the entity.
	///</summary>
	public abstract partial class ComputerDomainsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainsKey>
	{	
		#region Delete Methods
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int do_DomRowID);
			
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainsKey key)
		{
			// The composite key carries a single column, so a key-based delete reduces to the
			// row-id overload; a null key throws before reaching the data source.
			return Delete(transactionManager, key.Do_DomRowID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="do_DomRowID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 do_DomRowID)
		{
			// A null transaction manager lets the concrete provider run the delete outside any
			// caller transaction.
			return Delete(null, do_DomRowID);
		}

		    
		#endregion Delete Methods
		
		#region Get Methods
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading, the first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainsKey key, int start, int pageLength)
		{
			// Key lookups route through the row-id index query, so paging arguments pass straight
			// through even though at most one row matches a primary key.
			return GetByDo_DomRowID(transactionManager, key.Do_DomRowID, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="do_DomStatusCode"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(System.Int32 do_DomStatusCode)
		{
			// The count is discarded; -1 only satisfies definite assignment for the out argument
			// and is overwritten by the callee.
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging: every matching row is
			// returned.
			return GetByDo_DomStatusCode(do_DomStatusCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomStatusCode"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, System.Int32 do_DomStatusCode)
		{
			int count = -1;
			// Same unpaged read as the overload without a transaction, but run inside the caller's
			// transaction.
			return GetByDo_DomStatusCode(transactionManager, do_DomStatusCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, System.Int32 do_DomStatusCode, int start, int pageLength)
		{
			int count = -1;
			// The total count still gets computed by the abstract overload but is dropped here;
			// callers needing it must use the out overload.
			return GetByDo_DomStatusCode(transactionManager, do_DomStatusCode, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(System.Int32 do_DomStatusCode, int start, int pageLength)
		{
			int count = -1;
			// Passing null for the transaction manager runs the query on its own connection rather
			// than the caller's.
			return GetByDo_DomStatusCode(null, do_DomStatusCode, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(System.Int32 do_DomStatusCode, int start, int pageLength, out int count)
		{
			// Thin forwarder so callers without a transaction can still receive the total count.
			return GetByDo_DomStatusCode(null, do_DomStatusCode, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the do_DomStatusCode column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomStatusCode"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerDomains> GetByDo_DomStatusCode(TransactionManager transactionManager, System.Int32 do_DomStatusCode, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(System.Int32 do_DomRowID, System.String do_DomName)
		{
			int count = -1;
			// A row id plus name lookup returns a single entity, so paging with 0 and int.MaxValue
			// leaves every candidate row for the concrete provider to pick from.
			return GetByDo_DomRowIDDo_DomName(null, do_DomRowID, do_DomName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength)
		{
			int count = -1;
			// Paging arguments are honoured by the implementation even though the result is one
			// entity; a start past the match yields whatever the implementation returns for no
			// rows.
			return GetByDo_DomRowIDDo_DomName(null, do_DomRowID, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, System.Int32 do_DomRowID, System.String do_DomName)
		{
			int count = -1;
			// Unpaged lookup inside the caller's transaction, so uncommitted changes in that
			// transaction are visible.
			return GetByDo_DomRowIDDo_DomName(transactionManager, do_DomRowID, do_DomName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength)
		{
			int count = -1;
			// The out count from the implementation is thrown away here.
			return GetByDo_DomRowIDDo_DomName(transactionManager, do_DomRowID, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction manager so the count is still reported without a
			// transaction.
			return GetByDo_DomRowIDDo_DomName(null, do_DomRowID, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID and do_DomName columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowIDDo_DomName(TransactionManager transactionManager, System.Int32 do_DomRowID, System.String do_DomName, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="do_DomName"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(System.String do_DomName)
		{
			int count = -1;
			// Name lookup returns one entity; 0 and int.MaxValue mean no paging restriction on the
			// underlying query.
			return GetByDo_DomName(null, do_DomName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(System.String do_DomName, int start, int pageLength)
		{
			int count = -1;
			// Null transaction manager: the read is not enlisted in any caller transaction.
			return GetByDo_DomName(null, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomName"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(TransactionManager transactionManager, System.String do_DomName)
		{
			int count = -1;
			// Unpaged name lookup within the caller's transaction.
			return GetByDo_DomName(transactionManager, do_DomName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(TransactionManager transactionManager, System.String do_DomName, int start, int pageLength)
		{
			int count = -1;
			// The count produced by the implementation is discarded.
			return GetByDo_DomName(transactionManager, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(System.String do_DomName, int start, int pageLength, out int count)
		{
			// Forwards with no transaction so callers can still obtain the total count.
			return GetByDo_DomName(null, do_DomName, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomName column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomName"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomName(TransactionManager transactionManager, System.String do_DomName, int start, int pageLength, out int count);
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(System.Int32 do_DomRowID)
		{
			int count = -1;
			// Unpaged primary-key read outside any transaction; Get(key) and deep loading rely on
			// this row-id path.
			return GetByDo_DomRowID(null, do_DomRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(System.Int32 do_DomRowID, int start, int pageLength)
		{
			int count = -1;
			// Null transaction manager with caller-supplied paging.
			return GetByDo_DomRowID(null, do_DomRowID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, System.Int32 do_DomRowID)
		{
			int count = -1;
			// Unpaged primary-key read within the caller's transaction.
			return GetByDo_DomRowID(transactionManager, do_DomRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, System.Int32 do_DomRowID, int start, int pageLength)
		{
			int count = -1;
			// The out count is dropped; only the entity is returned.
			return GetByDo_DomRowID(transactionManager, do_DomRowID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="do_DomRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(System.Int32 do_DomRowID, int start, int pageLength, out int count)
		{
			// Forwards with a null transaction so the count is still available.
			return GetByDo_DomRowID(null, do_DomRowID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the datasource based on the do_DomRowID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="do_DomRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains GetByDo_DomRowID(TransactionManager transactionManager, System.Int32 do_DomRowID, int start, int pageLength, out int count);
				
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion

		#region Deep Load Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with DeepLoadType.EnableDeepLoad and 
		/// cause very large object graphs to load.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> object to load.</param>
		/// <param name="deep">Boolean. (<see langword="true"/> Loads DeepLoad<see langword="false"/> loads Shallowload)</param>
		/// <param name="deepLoadType">Includes all or partial list of item types to deep load. Defaults to DeepLoadType.IncludeChildren.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A strongly typed <see cref="ArrayList"/> which contains a list of objects to not load while DeepLoading.</param>
		/// <seealso cref="DeepLoad(TransactionManager, IEntity, bool, DeepLoadType, Type[], DeepSession)"/>
		/// <seealso cref="DeepSave(TransactionManager, IEntity, DeepSaveType, Type[], DeepSession)"/>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, so callers can deep load a lookup result without checking
			// it first.
			if(entity == null)
			{
				return;
			}
			
			#region Do_DomStatusCodeSource	
			// The parent status is fetched only when not already attached, so an existing
			// in-memory source object is never replaced.
			if (CanDeepLoad(entity, "ComputerDomainStatusStates|Do_DomStatusCodeSource", deepLoadType, innerList) 
				&& entity.Do_DomStatusCodeSource == null)
			{
				object[] pkItems = new object[1];
				// The status table key has one column, so the key array holds just the domain's
				// status code.
				pkItems[0] = entity.Do_DomStatusCode;
			
				// The entity tracking cache is consulted first so the same status row is shared
				// rather than read again from the database.
				Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.Do_DomStatusCodeSource = tmpEntity;
				}
				else
				{
					// On a cache miss the status is read by its code; it stays null if no status
					// row matches.
					entity.Do_DomStatusCodeSource = DataRepository.ComputerDomainStatusStatesProvider.GetByDs_DomStatusCode(transactionManager, entity.Do_DomStatusCode);
				}
				
				#region Deep Load (if deep = true)
				if (deep && entity.Do_DomStatusCodeSource != null)
				{
					// Children of the status are skipped so that deep loading the parent does not
					// walk back down into its child collections, including this domain's own.
					innerList.SkipChildren = true;
					DataRepository.ComputerDomainStatusStatesProvider.DeepLoad(transactionManager, entity.Do_DomStatusCodeSource, deep, deepLoadType, childTypes, innerList);
					// The flag is reset so later collection loads in this same session still load
					// their children.
					innerList.SkipChildren = false;
				}
				#endregion 
			}
			#endregion
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
						
			#region List<ComputerNamesInDomain>
			// The computer-name list is always reloaded from the database when allowed, replacing
			// any collection already on the entity.
			if (CanDeepLoad(entity, "List<ComputerNamesInDomain>|ComputerNamesInDomainCollection", deepLoadType, innerList))
			{
				entity.ComputerNamesInDomainCollection = DataRepository.ComputerNamesInDomainProvider.GetByCnd_DomainPk(transactionManager, entity.Do_DomRowID);

				// Recursion into the children is deferred through the handle table so all direct
				// collections load before any grandchildren are fetched.
				if (deep && entity.ComputerNamesInDomainCollection.Count > 0)
				{
					// Dictionary.Add throws on a duplicate key; each collection is added once, so
					// the two fixed names never collide.
					deepHandles.Add("ComputerNamesInDomainCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain>) DataRepository.ComputerNamesInDomainProvider.DeepLoad,
						new object[] { transactionManager, entity.ComputerNamesInDomainCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<DiscoveryComputers>
			if (CanDeepLoad(entity, "List<DiscoveryComputers>|DiscoveryComputersCollection", deepLoadType, innerList))
			{
				// Computers are matched by their current-domain column against this domain's row
				// id.
				entity.DiscoveryComputersCollection = DataRepository.DiscoveryComputersProvider.GetByCo_DomNameCurrent(transactionManager, entity.Do_DomRowID);

				// Empty collections are not queued, avoiding a deep-load call with nothing to
				// load.
				if (deep && entity.DiscoveryComputersCollection.Count > 0)
				{
					deepHandles.Add("DiscoveryComputersCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers>) DataRepository.DiscoveryComputersProvider.DeepLoad,
						new object[] { transactionManager, entity.DiscoveryComputersCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
		
			// Fire all DeepLoad Items
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
				pair.Key.DynamicInvoke(pair.Value as object[]);
				
			// The deferred loads have already run by this point; the table holds nothing further.
			deepHandles = null;
		}		
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// 	
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with <see cref="DeepSaveType.IncludeChildren"/> DeepSaveType and cause 
		/// very large object graphs to save.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains"/> instance.</param>
		/// <param name="deepSaveType">Includes all or partial list of item types to deep save. Defaults to <see cref="DeepSaveType.IncludeChildren"/>.</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects.</param>
		/// <param name="innerList">A strongly typed <see cref="System.Collections.ArrayList"/> which contains a list of objects to not save while <see cref="DeepSave(TransactionManager, IEntity, DeepSaveType, Type[], DeepSession)"/>.</param>
		/// <seealso cref="DeepLoad(TransactionManager, IEntity, bool, DeepLoadType, Type[], DeepSession)"/>
		/// <seealso cref="DeepSave(TransactionManager, IEntity, DeepSaveType, Type[], DeepSession)"/>
		/// <returns>A boolean indicating success or failure.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports failure without touching the database.
			if(entity == null)
			{
				return false;
			}
			
			#region Do_DomStatusCodeSource
			// The parent status is saved before the domain so the domain's status code can refer
			// to a persisted status row.
			if (CanDeepSave(entity, "ComputerDomainStatusStates|Do_DomStatusCodeSource", deepSaveType, innerList) 
				&& entity.Do_DomStatusCodeSource != null)
			{
				DataRepository.ComputerDomainStatusStatesProvider.Save(transactionManager, entity.Do_DomStatusCodeSource);
				// The code is copied back after saving because the status save can assign or
				// change its key.
				entity.Do_DomStatusCode = entity.Do_DomStatusCodeSource.Ds_DomStatusCode;
			}			
			#endregion 

			// Save Root Entity through Provider
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			#region List<ComputerNamesInDomain>
			// The check is made on the collection rather than on the entity, so the session's skip
			// rules apply per collection.
			if (CanDeepSave(entity.ComputerNamesInDomainCollection, "List<ComputerNamesInDomain>|ComputerNamesInDomainCollection", deepSaveType, innerList)) 
			{
				foreach(Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain child in entity.ComputerNamesInDomainCollection)
				{
					if(child.Cnd_DomainPkSource != null)
					{
						// A child attached to a domain object takes that object's row id, which
						// lets a child be moved to a different domain.
						child.Cnd_DomainPk = child.Cnd_DomainPkSource.Do_DomRowID;
					}
					else
					{
						// Otherwise the child is tied to this domain, using the row id set by the
						// root save.
						child.Cnd_DomainPk = entity.Do_DomRowID;
					}

				}

				// A collection that is empty but has deleted items still needs a save so those
				// deletions reach the database.
				if (entity.ComputerNamesInDomainCollection.Count > 0 || entity.ComputerNamesInDomainCollection.DeletedItems.Count > 0)
				{
					DataRepository.ComputerNamesInDomainProvider.Save(transactionManager, entity.ComputerNamesInDomainCollection);
					
					// The children are saved flat here; their own deep save runs later, after
					// every collection of this domain is saved.
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain>(DataRepository.ComputerNamesInDomainProvider.DeepSave),
						new object[] { transactionManager, entity.ComputerNamesInDomainCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
	
			#region List<DiscoveryComputers>
			if (CanDeepSave(entity.DiscoveryComputersCollection, "List<DiscoveryComputers>|DiscoveryComputersCollection", deepSaveType, innerList)) 
			{
				foreach(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers child in entity.DiscoveryComputersCollection)
				{
					if(child.Co_DomNameCurrentSource != null)
					{
						// Same rule as the name list: an attached domain object wins over this
						// domain's row id.
						child.Co_DomNameCurrent = child.Co_DomNameCurrentSource.Do_DomRowID;
					}
					else
					{
						child.Co_DomNameCurrent = entity.Do_DomRowID;
					}

				}

				// As above, pending deletions alone are enough to trigger a save.
				if (entity.DiscoveryComputersCollection.Count > 0 || entity.DiscoveryComputersCollection.DeletedItems.Count > 0)
				{
					DataRepository.DiscoveryComputersProvider.Save(transactionManager, entity.DiscoveryComputersCollection);
					
					// Delegates are the dictionary keys; each provider method is added once per
					// call, so the keys never repeat.
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers>(DataRepository.DiscoveryComputersProvider.DeepSave),
						new object[] { transactionManager, entity.DiscoveryComputersCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			
			// Fire all DeepSave Items
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
				pair.Key.DynamicInvoke(pair.Value as object[]);
				
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			
			// True means only that the steps ran; the results of the individual provider saves are
			// not checked.
			return true;
		}
		#endregion
	} // end class
} // end namespace
