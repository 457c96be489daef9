using System;
using System.ComponentModel;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the DAO implementation for the generic data provider.
	/// </summary>
	[DataObject, CLSCompliant(true)]	
	public class GenericAppRequestsProvider : GenericAppRequestsProviderBase
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="Obrefen.CWW.DiscoveryDb.Data.GenericClient.GenericAppRequestsProvider"/> class with the specified settings.
		/// </summary>
		public GenericAppRequestsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) { }
		#endregion
	}//End Class	
}//End namespace
