#region Using Directives
using System;
using System.ComponentModel;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic provider implementation for the BucketSettings entity type.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericBucketSettingsProvider : GenericBucketSettingsProviderBase
	{
		/// <summary>
		/// Only forwards its arguments, so the provider factory is resolved from
		/// providerInvariantName here and an unknown name fails at construction.
		/// </summary>
		public GenericBucketSettingsProvider (string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName) { }
	}
}
