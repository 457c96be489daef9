#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Text;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ComputerNamesInDomain"/> provider implementation.
	///</summary>
	public abstract class ComputerNamesInDomainProviderBase : ComputerNamesInDomainProviderBaseCore
	{
	}
	
	///<summary>
	/// This class is the base class for any <see cref="ComputerNamesInDomainProviderBase"/> implementation.
	/// It exposes methods to retrieve items using the 'Get' prefix, as well as specific extended methods (e.g. 'GetAll...', 'GetPaged...', 'Find...').
	///</summary>
	/// <remarks>
	/// It also overrides the base 'Load' method from the base entity provider class to easily allow to load 'deep' entities (e.g. load a customer with all orders at once).
	/// Deep entity loading is controlled by using the 'DeepLoad' parameter, along with an Enumeration indicating which child types should be loaded as well.
	/// </remarks>
	public abstract class ComputerNamesInDomainProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomainKey>
	{
		
		#region Custom Methods
	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cnd_PrimKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 cnd_PrimKey);
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched.</returns>
		/// <remarks>GetByCnd_DomainPk</remarks>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public abstract TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, System.Int32 cnd_DomainPk, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index idx_DomainPk_CompName.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>GetByCnd_DomainPkCnd_CompName</remarks>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public abstract ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>GetByCnd_PrimKey</remarks>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public abstract ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, System.Int32 cnd_PrimKey, int start, int pageLength, out int count);
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomainKey key)
		{
			// The composite key is unwrapped to its single integer column, cnd_PrimKey.
			return Delete(transactionManager, key.Cnd_PrimKey);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="cnd_PrimKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(System.Int32 cnd_PrimKey)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, cnd_PrimKey);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <returns>A <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerNamesInDomain> GetByCnd_DomainPk(System.Int32 cnd_DomainPk)
		{
			int count = -1;
			// Start 0 with a page length of int.MaxValue returns every row for the domain, and the
			// total count is discarded.
			return GetByCnd_DomainPk(null,cnd_DomainPk, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <returns>A <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, System.Int32 cnd_DomainPk)
		{
			int count = -1;
			// This is the same unbounded read as the transactionless overload, but it runs inside
			// the supplied transaction.
			return GetByCnd_DomainPk(transactionManager, cnd_DomainPk, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerNamesInDomain> GetByCnd_DomainPk(TransactionManager transactionManager, System.Int32 cnd_DomainPk, int start, int pageLength)
		{
			int count = -1;
			// The caller's paging is kept and the out count is dropped.
			return GetByCnd_DomainPk(transactionManager, cnd_DomainPk, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerNamesInDomain> GetByCnd_DomainPk(System.Int32 cnd_DomainPk, int start, int pageLength)
		{
			int count = -1;
			// Null stands for no transaction, and the count is discarded.
			return GetByCnd_DomainPk(null, cnd_DomainPk, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index fk_ComputerNamesInDomain_ComputerDomains key.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPk stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// 	<remarks>
		/// 	The first row is 0.
		/// 	</remarks>
		///		</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An <see cref="TList<ComputerNamesInDomain>"/> class containing Rows matched.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ComputerNamesInDomain> GetByCnd_DomainPk(System.Int32 cnd_DomainPk, int start, int pageLength, out int count)
		{
			// This is the only transactionless overload of GetByCnd_DomainPk that passes the total
			// count back to the caller.
			return GetByCnd_DomainPk(null, cnd_DomainPk, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Returns an instance based on the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomainKey"/> key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomainKey key, int start, int pageLength)
		{
			// Get by key goes through the primary-key lookup, not the domain and name index.
			return GetByCnd_PrimKey(transactionManager, key.Cnd_PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the idx_DomainPk_CompName.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName)
		{
			int count = -1;
			// The domain and name pair is looked up with no paging limit; this overload returns a
			// single entity rather than a list.
			return GetByCnd_DomainPkCnd_CompName(null,cnd_DomainPk, cnd_CompName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the idx_DomainPk_CompName.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength)
		{
			int count = -1;
			// The caller's paging is kept, no transaction is used, and the count is discarded.
			return GetByCnd_DomainPkCnd_CompName(null, cnd_DomainPk, cnd_CompName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the idx_DomainPk_CompName.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, System.Int32 cnd_DomainPk, System.String cnd_CompName)
		{
			int count = -1;
			// This unbounded lookup runs inside the supplied transaction.
			return GetByCnd_DomainPkCnd_CompName(transactionManager, cnd_DomainPk, cnd_CompName, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the idx_DomainPk_CompName.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(TransactionManager transactionManager, System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength)
		{
			int count = -1;
			// The count is discarded; use the overload with an out parameter to get it.
			return GetByCnd_DomainPkCnd_CompName(transactionManager, cnd_DomainPk, cnd_CompName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the idx_DomainPk_CompName.
		/// </summary>
		/// <param name="cnd_DomainPk">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="cnd_CompName">INPUT parameter for the ComputerNamesInDomain_GetByCnd_DomainPkCnd_CompName stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// 	<remarks>
		/// 	The first row is 0.
		/// 	</remarks>
		///		</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength, out int count)
		{
			// Null stands for no transaction, and the count is passed back to the caller.
			return GetByCnd_DomainPkCnd_CompName(null, cnd_DomainPk, cnd_CompName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_PrimKey(System.Int32 cnd_PrimKey)
		{
			int count = -1;
			// Start 0 with int.MaxValue means no paging limit, and -1 only satisfies definite
			// assignment before the out call.
			return GetByCnd_PrimKey(null,cnd_PrimKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_PrimKey(System.Int32 cnd_PrimKey, int start, int pageLength)
		{
			int count = -1;
			// The caller's paging is kept, no transaction is used, and the count is dropped.
			return GetByCnd_PrimKey(null, cnd_PrimKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, System.Int32 cnd_PrimKey)
		{
			int count = -1;
			// This unbounded primary-key read runs inside the supplied transaction.
			return GetByCnd_PrimKey(transactionManager, cnd_PrimKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_PrimKey(TransactionManager transactionManager, System.Int32 cnd_PrimKey, int start, int pageLength)
		{
			int count = -1;
			// The caller's paging is kept and the count is discarded.
			return GetByCnd_PrimKey(transactionManager, cnd_PrimKey, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerNamesInDomain index.
		/// </summary>
		/// <param name="cnd_PrimKey">INPUT parameter for the ComputerNamesInDomain_GetByCnd_PrimKey stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// 	<remarks>
		/// 	The first row is 0.
		/// 	</remarks>
		///		</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerNamesInDomain"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain GetByCnd_PrimKey(System.Int32 cnd_PrimKey, int start, int pageLength, out int count)
		{
			// Null stands for no transaction, and the count is passed back out.
			return GetByCnd_PrimKey(null, cnd_PrimKey, start, pageLength, out count);
		}
		
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// 	Fill a TList&lt;ComputerNamesInDomain&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The reader to get data from.</param>
		/// <param name="rows">The collection where the data should stored.</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page length</param> 
		public static TList<ComputerNamesInDomain> Fill(IDataReader reader, TList<ComputerNamesInDomain> rows, int start, int pageLength)
		{
			// Skipping rows consumes the reader. If the result has fewer rows than start, the
			// collection comes back unchanged, for example start 5 against 3 rows adds nothing.
			for(int i = 0; i < start; i++)
			{
				if(!reader.Read())
				    return rows;//We are done reading data, return the collection
			}

			//Read the PageLength or until we are done reading data 
			//We will only enter the loop if there is still data to be read from the reader (e.g. assume Start is 0)
		    for(int i = 0; i < pageLength; i++)
            {
                // The page stops early when the reader runs out of rows. For example, start 1,
                // pageLength 10 and 4 rows yields rows 2 to 4.
                if(!reader.Read())
                    break;//We are done reading data, exit the loop
				
                // The tracking key stays null when the entity factory is off, so entities built
                // directly carry no tracking key.
                string currentKey = null;
                ComputerNamesInDomain entity  = null;
				
				if(DataRepository.Provider.UseEntityFactory)
				{ 
					 // The tracking key is the type name, a pipe and the primary key, for example
					 // "ComputerNamesInDomain|42". A null key becomes 0, so null-key rows would
					 // share one tracked instance.
					 currentKey = new System.Text.StringBuilder("ComputerNamesInDomain")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("cnd_PrimKey"))? 0 : (System.Int32)reader["cnd_PrimKey"]).ToString()).ToString();
					 // With tracking enabled this can return an instance already held in memory,
					 // so the same object may be shared across result lists.
					 entity = EntityManager.LocateOrCreate<ComputerNamesInDomain>(
					currentKey.ToString(),
					"ComputerNamesInDomain",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					entity = new ComputerNamesInDomain();
				}
                // Columns are overwritten when tracking is off or the entity is newly added.
                // Otherwise PreserveChanges overwrites only unchanged entities and DiscardChanges
                // overwrites unchanged or changed ones. An entity that fails the test keeps its
                // in-memory values but is still added.
                if (!DataRepository.Provider.EnableEntityTracking || 
					entity.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking && (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged || DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (entity.EntityState == EntityState.Unchanged || entity.EntityState == EntityState.Changed))))
                {
					// Events are suppressed so that copying the columns does not raise change
					// notifications.
					entity.SuppressEntityEvents = true;
                    
                    // These casts have no null guard, so a DBNull in any of the three columns
                    // throws InvalidCastException.
                    entity.Cnd_PrimKey = (System.Int32)reader["cnd_PrimKey"];
					entity.Cnd_DomainPk = (System.Int32)reader["cnd_DomainPk"];
					entity.Cnd_CompName = (System.String)reader["cnd_CompName"];
                    
					// This assignment writes a null key when the entity factory is disabled.
					entity.EntityTrackingKey = currentKey;
					// AcceptChanges marks the loaded values as the unchanged baseline, so the
					// entity does not count as modified straight after the load.
					entity.AcceptChanges();
					
					entity.SuppressEntityEvents = false;
				}
                // The entity is added even when the load policy kept its in-memory values.
                rows.Add(entity);
            }
			return rows;
        }
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from. </param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, ComputerNamesInDomain entity)
		{
			// Only the first row is read. An empty reader leaves the entity unchanged and raises
			// no error.
			if (!reader.Read()) return;
			
			entity.Cnd_PrimKey = (System.Int32)reader["cnd_PrimKey"];
			entity.Cnd_DomainPk = (System.Int32)reader["cnd_DomainPk"];
			entity.Cnd_CompName = (System.String)reader["cnd_CompName"];
			
			// Refreshed values become the unchanged baseline, and any pending edits are discarded.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from. </param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, ComputerNamesInDomain entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Cnd_PrimKey = (System.Int32)row["cnd_PrimKey"];
			entity.Cnd_DomainPk = (System.Int32)row["cnd_DomainPk"];
			entity.Cnd_CompName = (System.String)row["cnd_CompName"];
			
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// 	Deep load the properties collections in <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> object</param>
		/// <param name="deep">Boolean. true = Deep Load property collections</param>
		/// <param name="deepLoadType">Type of deep load method to use</param>
		/// <param name="childTypes">Property collections array type to load</param>
		/// <param name="innerList">SafeDictionary type of child types for easy access.</param>
		/// <remarks>
		/// Use this method to load the child Property collections 
        /// one level deep or all child collections all the way down.
        /// This method should only be called by providers who are lazy loading, and 
        /// you should have to set <see cref="EntityProviderBase.DeepLoadType"/> before
        /// calling this method.
		/// </remarks>
        internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes,DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if(entity == null)
			{
				return;
			}

			#region ComputerDomains Cnd_DomainPkSource
			// The parent domain is loaded only when this relation is allowed and not already set,
			// so an existing parent object is never replaced here.
			if	(CanDeepLoad(entity, "ComputerDomains|Cnd_DomainPkSource", deepLoadType, innerList) 
				&& entity.Cnd_DomainPkSource == null)
			{
				// The locator key is built from the single primary-key value in a one-element
				// array, and its order must match the parent's key columns.
				object[] pkItems = new object[1];
				pkItems[0] = entity.Cnd_DomainPk;
				// An already-tracked parent instance is reused first so that no second copy of the
				// same domain row is created.
				Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.Cnd_DomainPkSource = tmpEntity;
				}
				else
				{
					// Only when no tracked instance exists does this fall back to a database read.
					// It can still yield null if no domain row matches the foreign key.
					entity.Cnd_DomainPkSource = DataRepository.ComputerDomainsProvider.GetByDo_DomRowID(transactionManager, entity.Cnd_DomainPk);
				}
				
							
				// Deep load child collections  
				if (deep && entity.Cnd_DomainPkSource != null)
				{
					// Children are skipped while the parent loads, which stops the parent from
					// loading its own child collections and coming back down to this entity. The
					// flag is reset below, but not if the call throws.
					innerList.SkipChildren = true;
					DataRepository.ComputerDomainsProvider.DeepLoad(transactionManager, entity.Cnd_DomainPkSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// This entity type registers no child collections, so the handle dictionary stays
			// empty and the loop does nothing.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> kvp in deepHandles.Values)
				kvp.Key.DynamicInvoke((object[])kvp.Value);
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>	
		/// This method will automatically save the entire
        /// entity graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain"/> instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes">Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain property collections child types </param>
		/// <param name="innerList">A hashtable of child types for easy access.</param>
        internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerNamesInDomain entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Null input returns false, which is the only way this method reports not having saved
			// anything.
			if (entity == null)
			{
				return false;
			}

            #region ComputerDomains Cnd_DomainPkSource
			// The parent domain is saved before the root entity so that a newly inserted parent
			// has its id before the foreign key is copied.
			if (CanDeepSave(entity, "ComputerDomains|Cnd_DomainPkSource", deepSaveType, innerList) 
				&& entity.Cnd_DomainPkSource != null)
			{
				DataRepository.ComputerDomainsProvider.Save(transactionManager, entity.Cnd_DomainPkSource);
				// The foreign key is copied from the saved parent, which overrides any value set
				// on Cnd_DomainPk directly.
				entity.Cnd_DomainPk = entity.Cnd_DomainPkSource.Do_DomRowID;
			}
			#endregion 

			#region Save Root Entity through Provider
			// The root is saved only after its parent, so the foreign key it writes refers to a
			// row that already exists.
			Save(transactionManager, entity);
			#endregion 
			
			// This entity type has no child collections to save, so no deep calls are ever queued
			// here.
			Dictionary<Delegate, object> deepMethodCalls = new Dictionary<Delegate, object>();
			if (deepMethodCalls.Count > 0)
			{
				foreach(KeyValuePair<Delegate, object> kvp in deepMethodCalls)
					kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			deepMethodCalls = null;
			return true;
		}
		#endregion 
		
	}
	
	#region ComputerNamesInDomainFilterBuilder
	
	/// <summary>
	/// Class that provides a strongly-typed 'Where parameter' clause builder.
	/// The <see cref="SqlFilterBuilder&lt;ComputerNamesInDomainColumn&gt;.Filter"/> property always returns a new instance of the filter builder.
	/// </summary>
	/// <remarks>
	/// ComputerNamesInDomainFilterBuilder class is derived from <see cref="SqlFilterBuilder&lt;ComputerNamesInDomainColumn&gt;"/>
	/// The <see cref="SqlFilterBuilder&lt;ComputerNamesInDomainColumn&gt;.Filter"/> property always returns a new instance of the filter builder.
	/// </remarks>
	/// <seealso cref="SqlFilterBuilder&lt;ComputerNamesInDomainColumn&gt;"/>
	/// <seealso cref="ParameterizedSqlFilterBuilder&lt;ComputerNamesInDomainColumn&gt;"/>
	/// <seealso cref="ComputerNamesInDomainSortBuilder"/>
	/// <seealso cref="ComputerNamesInDomainParameterBuilder"/>	
	[CLSCompliant(true)]
	public class ComputerNamesInDomainFilterBuilder : SqlFilterBuilder<ComputerNamesInDomainColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Create a new <see cref="ComputerNamesInDomainFilterBuilder"/> class instance.
		/// </summary>
		public ComputerNamesInDomainFilterBuilder() : base() { }
		
		/// <summary>
		/// Create a new <see cref="ComputerNamesInDomainFilterBuilder"/> class instance.
		/// </summary>
		public ComputerNamesInDomainFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Create a new <see cref="ComputerNamesInDomainFilterBuilder"/> class instance.
		/// </summary>
		public ComputerNamesInDomainFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion ComputerNamesInDomainFilterBuilder
	
}
