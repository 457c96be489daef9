using System;


using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	///	This class is the Generic Client provider implementation of the ProtocolSupportedSysObjectIDs class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class GenericProtocolSupportedSysObjectIDsProvider : GenericProtocolSupportedSysObjectIDsProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the GenericProtocolSupportedSysObjectIDsProvider class.
		/// </summary>
		public GenericProtocolSupportedSysObjectIDsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructors
		
	}
}
