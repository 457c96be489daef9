#region Using Directives
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic ADO.Net Data Access Layer (DAL) component which implements all the data operation methods
	/// that encapsulate all the logic necessary to select/insert/update/delete data from the 'OpenPorts' table.
	///</summary>
	///<remarks>This class inherits its implementation from the <see cref='Obrefen.CWW.DiscoveryDb.Data.Bases.OpenPortsProviderBase'/> class.</remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class GenericOpenPortsProvider : GenericOpenPortsProviderBase
	{
	
		#region Constructors
		/// <summary>
		///	This Constructor is required by the <see cref="DataRepository" /> class and typically should not be explicitly called.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true then use stored procedures, otherwise use dynamic SQL.</param>
		/// <param name="providerInvariantName">Name of the provider.</param>
		public GenericOpenPortsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName):base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
 		#endregion

		#region Get By Foreign Key Methods
		#endregion

}
}
