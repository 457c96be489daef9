using System;
using System.ComponentModel;
namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	/// <summary>
	/// This class is the Generic data access class that is used to access and manipulate data.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class GenericComputerNamesInDomainProvider : GenericComputerNamesInDomainProviderBase
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GenericComputerNamesInDomainProvider"/> instance.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public GenericComputerNamesInDomainProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
		#endregion
	}
}
