using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// Generic client implementation of the DiscoveryDataProviderBase class.
	/// This is a connection string, stored procedure driven data provider, that is not specific to any particular provider
	/// implementation.  You must provide a valid connection string to the database via the constructor. 
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericDiscoveryDataProvider : GenericDiscoveryDataProviderBase
	{	
	#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="GenericDiscoveryDataProvider"/> instance.
		/// </summary>
		public GenericDiscoveryDataProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
				: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	
		#endregion Constructors
	}
}
