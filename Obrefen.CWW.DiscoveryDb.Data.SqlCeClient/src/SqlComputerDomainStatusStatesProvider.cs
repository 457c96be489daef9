#region Using Directives

using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data.Bases;

using SqlCE = Microsoft.Practices.EnterpriseLibrary.Data.SqlCe; 

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Represents the SqlCE implementation of <see cref="ComputerDomainStatusStatesProviderBase"/>.
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlComputerDomainStatusStatesProvider : SqlComputerDomainStatusStatesProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlComputerDomainStatusStatesProvider"/> class.
		/// </summary>
		public SqlComputerDomainStatusStatesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
