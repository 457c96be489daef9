namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using System.Data.Common;
	
	using Microsoft.Practices.EnterpriseLibrary.Data;
	
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	
	#endregion
	
	/// <summary>
	/// Generic ADO.NET class for retrieving and manipulating IPXServers objects.
	/// </summary>
	/// <remarks>	
	/// You can enhance your ado.net objects with extra functionality by
	/// adding your code to the <see cref="IPXServersProvider"/> class.
	/// </remarks>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class GenericIPXServersProvider : GenericIPXServersProviderBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericIPXServersProvider"/> class.
		/// </summary>
		public GenericIPXServersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructor
	}
}
