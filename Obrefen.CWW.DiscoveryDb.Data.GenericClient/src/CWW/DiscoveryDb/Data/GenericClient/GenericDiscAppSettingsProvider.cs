#region Using Directives
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	///	This class is a Data Access Component.
	///	To customize the behaviors of this class, you may add new methods or override existing methods.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class GenericDiscAppSettingsProvider : GenericDiscAppSettingsProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericDiscAppSettingsProvider"/> class.
		/// </summary>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		public GenericDiscAppSettingsProvider( string connectionString, bool useStoredProcedure, string providerInvariantName ): base( connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
