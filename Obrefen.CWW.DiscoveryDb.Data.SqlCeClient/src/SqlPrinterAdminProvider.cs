#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Provides SQL CE Client-specific implementation of the <see cref="PrinterAdminProviderBase"/> class.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlPrinterAdminProvider : SqlPrinterAdminProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPrinterAdminProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> stored procedure is used.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlPrinterAdminProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion // Constructors
	} // end class
} // end namespace
