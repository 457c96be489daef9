using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of SqlOpenPortsProviderBase.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlOpenPortsProvider : SqlOpenPortsProviderBase
	{
        /// <summary>
        /// Passes all three settings straight to the base class unchanged; this class adds no
        /// behaviour of its own, so any connection or stored-procedure logic lives there.
        /// </summary>
        public SqlOpenPortsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
