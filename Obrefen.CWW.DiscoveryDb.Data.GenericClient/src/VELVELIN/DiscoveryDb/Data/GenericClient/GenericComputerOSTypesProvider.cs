using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic Data Access Layer for DataRepository.ComputerOSTypesProvider.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]	
	public class GenericComputerOSTypesProvider : GenericComputerOSTypesProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the GenericComputerOSTypesProvider class.
		/// </summary>
		/// <param name="connectionString">
		/// A <see cref="System.String"/> that represents the connection string to use to connect
		/// to the datasource which contains the data for the Entities.
		/// </param>
		/// <param name="useStoredProcedure">
		/// A <see cref="System.Boolean"/> that specifies if the provider will
		/// use StoredProcedure to execute queries or SQL text statements.
		/// </param>
		/// <param name="providerInvariantName">
		/// A <see cref="System.String"/> that represents the provider invariant name to use.
		/// </param>
		public GenericComputerOSTypesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
