using System;
using System.ComponentModel;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the GenericClient implementation of the DA_COMPUTER_DOMAIN_STATUS_STATE table in the database.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class GenericComputerDomainStatusStatesProvider : GenericComputerDomainStatusStatesProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerDomainStatusStatesProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string. </param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure]. </param>
		/// <param name="providerInvariantName">Name of the provider invariant. </param>
		public GenericComputerDomainStatusStatesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
		#endregion
	}
}
