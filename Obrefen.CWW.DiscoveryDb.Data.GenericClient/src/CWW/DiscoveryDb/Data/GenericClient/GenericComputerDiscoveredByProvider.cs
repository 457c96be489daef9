using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic Client implementation of the <see cref="ComputerDiscoveredByProviderBase"/> class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class GenericComputerDiscoveredByProvider : GenericComputerDiscoveredByProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerDiscoveredByProvider"/> class.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="useStoredProcedure">Boolean value indicating whether to use stored procedures or not.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public GenericComputerDiscoveredByProvider(string connectionString, bool useStoredProcedure , string providerInvariantName) : base (connectionString, useStoredProcedure , providerInvariantName)
		{
		}
	} // End Class
} // End namespace
