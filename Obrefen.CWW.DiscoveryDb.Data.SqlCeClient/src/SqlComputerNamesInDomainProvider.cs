#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Obrefen.CWW.DiscoveryDb.Data; 
using Obrefen.CWW.DiscoveryDb.Data.Bases; 
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{		
	#region SqlComputerNamesInDomainProvider

	///<summary>
	/// This class is the "data access object" for the <see cref="ComputerNamesInDomain"/> objects.
	/// It lets you Insert, Select, Update or Delete a <see cref="ComputerNamesInDomain"/>.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlComputerNamesInDomainProvider : SqlComputerNamesInDomainProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlComputerNamesInDomainProvider"/> class.
		/// </summary>
		public SqlComputerNamesInDomainProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		
	}	
	#endregion
}
