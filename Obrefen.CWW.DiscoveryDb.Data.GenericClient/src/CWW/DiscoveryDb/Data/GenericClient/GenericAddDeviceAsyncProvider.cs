#region Using Directives
using System;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;
using System.ComponentModel;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is an implementation of the <see cref="GenericAddDeviceAsyncProviderBase"/> class.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericAddDeviceAsyncProvider : GenericAddDeviceAsyncProviderBase
	{
		/// <summary>
		///     Initializes a new instance of the GenericAddDeviceAsyncProvider class.
		/// </summary>
		/// <param name="connectionString" >Connection String to the data store.</param>
		/// <param name="useStoredProcedure" type="bool">
		///    <para>
		///    true if the Repository should use Stored Procedures instead of inline dynamic SQL, 
		///    otherwise false.
		///    </para>
		/// </param>
		/// <param name="providerInvariantName">The provider used to create the db instance (for example "System.Data.SqlClient").</param>
		public GenericAddDeviceAsyncProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
