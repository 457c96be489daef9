using System;
using System.Data.Common;
using System.Data.SqlTypes;

#region Enterprise Library using statements
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Concrete Class for the DataRepository implemented for Generic Client.
	/// </summary>
	[System.ComponentModel.DataObject, System.CLSCompliant(true)]
	public class GenericDiscoveryStatisticsProvider : GenericDiscoveryStatisticsProviderBase
	{
		// Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericDiscoveryStatisticsProvider"/> class.
		/// </summary>
		public GenericDiscoveryStatisticsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	}
}
