using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the implementation of the Abstract <see cref="ManufacturerProviderBase"/> class.
	/// It accesses the underlying EntLib Data Access Application block and performs CRUD operations
	/// against the underlying database depending upon the connection string passed.
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject()]
	public class GenericManufacturerProvider : GenericManufacturerProviderBase
	{
		/// <summary>
		/// Passes all three settings unchanged to the base class; this type adds no behaviour of
		/// its own, so connection, stored-procedure and provider handling live entirely in the
		/// base.
		/// </summary>
		public GenericManufacturerProvider(string connectionString, bool useStoredProcedure, string providerInvariantName):base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
