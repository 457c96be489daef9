namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{		
	#region Using Directives
	using System;
	using System.Data.Common;
	using System.ComponentModel;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	#endregion
	
	/// <summary>
	/// Class which provides the insert, update, delete, and select methods for the GenericXcmDevDetailTableProvider
	/// </summary>
	[CLSCompliant(true), DataObject]
	public class GenericXcmDevDetailTableProvider : GenericXcmDevDetailTableProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializies the <see cref="GenericXcmDevDetailTableProvider"/> class.
		/// </summary>
		public GenericXcmDevDetailTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) { }
		#endregion
	}
}
