using System;
using System.Data.SqlClient;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using MimeZo.Discovery.CommunicationProtocol.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of the Obrefen.CWW.DiscoveryDb.Data.XcmDevDetailProvider class.
	/// </summary>
	/// <remarks>
	/// To change the stored procedures that are used to perform the SQL Server data access
	/// operations, set the value of the appropriate SpName property to the new procedure 
	/// name.
	/// </remarks>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlXcmDevDetailTableProvider : SqlXcmDevDetailTableProviderBase
	{
        #region Public Constructors

		/// <summary>
		/// Constructor for SqlXcmDevDetailTableProvider.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlXcmDevDetailTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		} //end:SqlXcmDevDetailTableProvider	

 		#endregion

    }	//end:SqlXcmDevDetailTableProvider
}	//end:namespace
