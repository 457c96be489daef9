using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the datasource for the DiscoveredBy business entity.
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlDiscoveredByProvider : SqlDiscoveredByProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new SqlDiscoveredByProvider object.
		/// </summary>
		public SqlDiscoveredByProvider(string connectionString, bool useStoredProcedure, String providerInvariantName): base(connectionString, useStoredProcedure, providerInvariantName)
		{ }
		
		#endregion
	} // end class
} // end namespace
