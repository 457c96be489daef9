using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class represents the Default concrete provider for the Obrefen.CWW.DiscoveryDb.Data.TrapSubscribersProvider
	/// </summary>
	[DataObject(true)]
	[CLSCompliant(true)]
	public class GenericTrapSubscribersProvider : GenericTrapSubscribersProviderBase
	{
		/// <summary>
		/// Creates a new <see cref="GenericTrapSubscribersProvider"/> instance.
		/// </summary>
		/// <param name="connectionString">Connection string</param>
		/// <param name="useStoredProcedure">A bool representing whether or not to use stored procedures for database access</param>
		/// <param name="providerInvariantName">The database invariant provider name</param>
		public GenericTrapSubscribersProvider(string connectionString, bool useStoredProcedure,
			string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}
	}

}
