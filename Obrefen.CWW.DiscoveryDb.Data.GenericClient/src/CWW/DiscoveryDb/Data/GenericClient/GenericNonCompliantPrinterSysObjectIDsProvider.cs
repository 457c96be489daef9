using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class provides the base database access methods for the NonCompliantPrinterSysObjectIDs table.
	/// </summary>	
	[System.CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class GenericNonCompliantPrinterSysObjectIDsProvider : GenericNonCompliantPrinterSysObjectIDsProviderBase
	{
		#region Constructors

        /// <summary>
        /// Create a new <see cref="GenericNonCompliantPrinterSysObjectIDsProvider"/> instance
        /// using the given parameters.
        /// </summary>
        /// <param name="connectionString">The connection string for the underlying database.</param>
        /// <param name="useStoredProcedure">Whether to use stored procedures or direct SQL statements.</param>
        /// <param name="providerInvariantName">The ADO.NET provider name used for the underlying database provider.</param>
        public GenericNonCompliantPrinterSysObjectIDsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }
		#endregion		
	}
}
