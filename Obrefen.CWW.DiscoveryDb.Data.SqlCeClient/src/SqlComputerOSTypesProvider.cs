#region Using Directives
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Data.SqlServerCe;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SQL Server CE .NET 3.5 implementation of the <see cref="ComputerOSTypesProviderBase"/> class
	/// that is used to access the database.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlComputerOSTypesProvider
		: SqlComputerOSTypesProviderBase
	{
		#region Constructor
		/// <summary>
		/// Creates a new <see cref="SqlComputerOSTypesProvider"/> instance.
		/// </summary>
		public SqlComputerOSTypesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	} // end class
} // end namespace
