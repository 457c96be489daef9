using Obrefen.CWW.DiscoveryDb.Data.GenericClient;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	#region GenericDiscoveryComputersProvider

	///	<summary>
	///	Class GenericDiscoveryComputersProvider - a generic strongly typed business and data access class to the [DiscoveryComputers] table.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class GenericDiscoveryComputersProvider : GenericDiscoveryComputersProviderBase
	{
		#region Constructors

		/// <summary>
		/// Provider class constructor.
		/// </summary>
		/// <param name="connectionString">Connection string value.</param>
		/// <param name="useStoredProcedure">True if the stored procedure must be used.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericDiscoveryComputersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}
		#endregion
	}
	#endregion
}
