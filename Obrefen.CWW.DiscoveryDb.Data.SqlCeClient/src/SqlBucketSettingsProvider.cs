#region Using Directives

using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// SqlCe implementation of BucketSettingsProviderBase.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlBucketSettingsProvider : SqlBucketSettingsProviderBase
	{
        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlBucketSettingsProvider"/> class.
		/// </summary>
        /// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
        /// <param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlBucketSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
        {
		}
		#endregion 
	}
}
