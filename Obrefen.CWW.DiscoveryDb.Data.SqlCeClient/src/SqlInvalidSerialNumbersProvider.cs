using System;
using System.ComponentModel;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// The SqlInvalidSerialNumbersProvider Data Access Layer object for the <see cref="InvalidSerialNumbers"/> class that interacts with SQL Server.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlInvalidSerialNumbersProvider : SqlInvalidSerialNumbersProviderBase
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlInvalidSerialNumbersProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlInvalidSerialNumbersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}
		
		#endregion
	}
}
