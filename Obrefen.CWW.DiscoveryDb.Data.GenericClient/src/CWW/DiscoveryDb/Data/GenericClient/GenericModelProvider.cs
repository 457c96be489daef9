using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// Represents the generic provider for DataRepository on the Model layer.
	/// </summary>
	[DataObject,CLSCompliant(true)]
	public class GenericModelProvider : GenericModelProviderBase
	{

		#region Contructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericModelProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public GenericModelProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{	
		}
		
		#endregion
	}
}
