using System;
using System.Data.Common;
using System.Data.SqlServerCe;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is used to create a <see cref="SqlDiscoveryStatisticsProvider">SqlDiscoveryStatisticsProvider</see> instance.
	///</summary>
	[System.ComponentModel.DataObject]
    [System.CLSCompliant(true)] 
	public class SqlDiscoveryStatisticsProvider : SqlDiscoveryStatisticsProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlDiscoveryStatisticsProvider"/> instance.
		/// </summary>
        public SqlDiscoveryStatisticsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) { }
		#endregion
	}
}
