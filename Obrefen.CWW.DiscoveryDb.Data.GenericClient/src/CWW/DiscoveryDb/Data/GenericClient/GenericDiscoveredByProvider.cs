#region Using Directives

using System;
using System.Data.SqlClient;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericCustom Data Access Logic Component which hopes to support any database that .NET supports.
	/// It inherits from DiscoveredByProviderBase. 
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericDiscoveredByProvider : GenericDiscoveredByProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the GenericDiscoveredByProvider class.
		/// </summary>
		/// <param name="connectionString">connection string</param>
		/// <param name="useStoredProcedure">if useStoredProcedure = true, this provider will use Stored Procedures instead of dynamic sqls</param>
		/// <param name="providerInvariantName">provider invariantName from DbProviderFactories structure</param>
		public GenericDiscoveredByProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)			
		{
		}

		#endregion Constructors
	}
}
