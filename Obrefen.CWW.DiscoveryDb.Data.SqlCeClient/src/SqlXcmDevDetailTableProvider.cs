#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the data access class for the <see cref="XcmDevDetailTable"/> object.
	/// This class supports the DiscoveryDb architecture.
	/// Use this class to perform select/insert/update and delete operations against the underlying datasource.
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlXcmDevDetailTableProvider : SqlXcmDevDetailTableProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlXcmDevDetailTableProvider"/> instance.
		/// </summary>
		public SqlXcmDevDetailTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName): base(connectionString, useStoredProcedure, providerInvariantName){}
		
		#endregion
	}
}
