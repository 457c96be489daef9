using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic custom provider for ComputerDomains.	
	/// </summary>	
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]	
	public class GenericComputerDomainsProvider : GenericComputerDomainsProviderBase
	{	
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GenericComputerDomainsProvider"/> instance.
		/// </summary>
		public GenericComputerDomainsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString,  useStoredProcedure,  providerInvariantName)
		{
		}
		#endregion
	}
}
