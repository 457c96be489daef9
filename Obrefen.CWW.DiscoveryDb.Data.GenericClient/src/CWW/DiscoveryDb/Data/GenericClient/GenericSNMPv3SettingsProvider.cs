#region Using Directives
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Client Provider implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Data.GenericClient.GenericSNMPv3SettingsProviderBase"/> class.
	///</summary>
	[System.ComponentModel.DataObject(true)]
	[CLSCompliant(true)]
	public class GenericSNMPv3SettingsProvider : GenericSNMPv3SettingsProviderBase
	{
		
		#region Constructors
		
		/// <summary>
		///Initializes a new instance of the GenericSNMPv3SettingsProvider class.
		///</summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Should use stored procedures.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericSNMPv3SettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName ) { }
		
		#endregion
	}
	
}//End namespace
