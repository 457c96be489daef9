using System;
using System.Data.Common;


#region Custom Namespaces


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Entlib = Microsoft.Practices.EnterpriseLibrary.Data;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the DeviceTypesProviderBase.
	/// </summary>
	///<remarks>
	/// As an Engineering practice we don't like public attributes but, this class is intended to be cloaked so that
	/// everyone accesses it through the base class and runtime linking never occurs.
	/// </remarks>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlDeviceTypesProvider : SqlDeviceTypesProviderBase // used to support extended methods
	{	
		#region Constructors
		
		///<summary>
		/// Constructor
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">If true use stored procedures, if false use SQL text.</param>
		///<param name="providerInvariantName">The connection type.</param>
		public SqlDeviceTypesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
