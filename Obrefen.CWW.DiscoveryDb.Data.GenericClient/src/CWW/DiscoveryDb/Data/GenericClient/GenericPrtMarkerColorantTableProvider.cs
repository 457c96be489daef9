using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	///<summary>
	/// This class is the Data Access Logic Component for the PrtMarkerColorantTable business entity which implements generic access to an OleDbDataStore.
	///</summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class GenericPrtMarkerColorantTableProvider : GenericPrtMarkerColorantTableProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericPrtMarkerColorantTableProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string to the database.</param>
		/// <param name="useStoredProcedure">If true stored procedures will be used to talk to the database. If false SQL is generated at runtime.</param>
		/// <param name="providerInvariantName">The name of the database provider to use.</param>
		public GenericPrtMarkerColorantTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
	
}
