using System;
using System.ComponentModel;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlClient;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	///	The underlying data source for the ComputerDiscoveredBy data.
	/// </summary>
	[DataObject()]
	[CLSCompliant(true)]
	public class SqlComputerDiscoveredByProvider : SqlComputerDiscoveredByProviderBase
	{
        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the SqlComputerDiscoveredByProvider class.
        /// </summary>
        public SqlComputerDiscoveredByProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
        #endregion
    }
}
