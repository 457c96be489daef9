using System;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient 
{
	/// <summary>
	/// 'Xcm'.'Xcm_Svc_Mon_Service' table Sql Server implementation of Obrefen.CWW.DiscoveryDb.Data.SqlClient.SqlXcmSvcMonServiceTableProviderBase
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlXcmSvcMonServiceTableProvider : Obrefen.CWW.DiscoveryDb.Data.SqlClient.SqlXcmSvcMonServiceTableProviderBase
	{
		/// <summary>
		/// Initializes an instance of the 'Obrefen.CWW.DiscoveryDb.Data.SqlClient.SqlXcmSvcMonServiceTableProvider' class.
		/// </summary>
		/// <param name="connectionString">The connection string to the underlying store.</param>
		/// <param name="useStoredProcedure">Use stored procedure when available or embed the sql text in the provider</param>
		/// <param name="providerInvariantName">The invariant name for the underlying store.</param>
		public SqlXcmSvcMonServiceTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }
    } // End Class
} // End Namespace
