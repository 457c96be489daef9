using System;
using System.ComponentModel;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	#region ModelCapabilityProvider

	/// <summary>
	/// This class implements ModelCapabilityProviderBase and can be used for working with generic entity classes 
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class GenericModelCapabilityProvider : GenericModelCapabilityProviderBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericModelCapabilityProvider"/> class.
		/// </summary>
        public GenericModelCapabilityProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}

		#endregion

	}
	
	#endregion
}
