using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlServerCe;
using SqlServerCETypes=System.Data.SqlServerCe;
using System.Data.Common;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SqlCE Compact Edition Data Access Layer implementation of the <see cref="IPXServersProviderBase"/> class.
	///</summary>
	[System.CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlIPXServersProvider : SqlIPXServersProviderBase
	{
		///<summary>
		/// Constructs a new instance of the <see cref="SqlIPXServersProvider"/> class.
		///</summary>
		public SqlIPXServersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		
	}
	
}
