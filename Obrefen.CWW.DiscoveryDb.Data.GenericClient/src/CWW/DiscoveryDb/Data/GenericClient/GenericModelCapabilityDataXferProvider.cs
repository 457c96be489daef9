#region Using Directives
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Client provider to manage <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> objects.
	///</summary>
	
[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class GenericModelCapabilityDataXferProvider : GenericModelCapabilityDataXferProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericModelCapabilityDataXferProvider"/> class.
		/// </summary>
		public GenericModelCapabilityDataXferProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			:base(connectionString,useStoredProcedure,providerInvariantName)
		{
		}		

		#endregion
	}
}
