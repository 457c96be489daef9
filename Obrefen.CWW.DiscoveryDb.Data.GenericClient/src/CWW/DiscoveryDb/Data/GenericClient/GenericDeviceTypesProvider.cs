using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic Datasource access component for the entity class.
	/// It communicates with Non specific Database (Generic) and is respondible for all
	/// CRUD (Create, Read, Update, Delete) operations for the entity enabling it to be stored
	/// in a persistence media.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class GenericDeviceTypesProvider : GenericDeviceTypesProviderBase
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GenericDeviceTypesProvider"/> instance.
		/// </summary>
		public GenericDeviceTypesProvider( string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructors
	}
}
