using System;
using System.ComponentModel;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// Represents the generic ADO.NET implementation of InvalidSerialNumbersProviderBase.
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class GenericInvalidSerialNumbersProvider : GenericInvalidSerialNumbersProviderBase
	{
		///<summary>
		/// Creates a new <see cref="GenericInvalidSerialNumbersProvider"/> instance.
		///</summary>
		///<param name="connectionString">The <see cref="IDbConnection.ConnectionString"/> to for the datastore.</param>
		///<param name="providerInvariantName">Invariant name to use.</param>
		/// <param name="useStoredProcedure">Should generated code use stored procedures when available or SqlStatments?</param>
		public GenericInvalidSerialNumbersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
	} // End Class
} // End namespace
