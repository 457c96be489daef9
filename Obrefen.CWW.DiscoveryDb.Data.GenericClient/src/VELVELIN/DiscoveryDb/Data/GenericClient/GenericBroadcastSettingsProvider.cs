using System;
using System.Data.Common;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericClient implementation of the Obrefen.CWW.DiscoveryDb.Data.Bases.BroadcastSettingsProviderBase class.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericBroadcastSettingsProvider : GenericBroadcastSettingsProviderBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="GenericBroadcastSettingsProvider"/> instance.
		///</summary>
		public GenericBroadcastSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
				: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
