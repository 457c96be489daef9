using System;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SQL CE implementation of a <see cref="DiscAppSettingsProvider"/> object.
	/// 
	/// It accesses data in a SQL data source. 
	/// It uses the Microsoft Data Access Application Block for .NET to access the data.
	/// All type A providers inherit from the appropriate base class, and simply add a constructor to set
	/// the connection string and whether to use stored procedures.
	/// </summary>
	/// <remarks>
	/// <p>
	/// To change the database that you are accessing:
	/// </p>
	/// <list type="1">
	/// <item>1. Change the connection string (done either here or in the database class) </item>
	/// <item>2. Change whether to use stored procedures or not, in the constructor of the base class, or here.</item>
	/// </list>
	/// </remarks>
	/// <example>
	/// This sample shows how to call the <c>GetAll()</c> method.
	/// <code>
	/// SqlDiscAppSettingsProvider provider = new SqlDiscAppSettingsProvider(connectionString, useStoredProcedure, providerInvariantName);
	/// TList&lt;DiscAppSettings&gt; new = provider.GetAll(0, int.MaxValue, out count);
	/// </code> 
	/// </example>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlDiscAppSettingsProvider : SqlDiscAppSettingsProviderBase
	{
		/// <summary>
		/// Creates a new <see cref="SqlDiscAppSettingsProvider"/> instance.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlDiscAppSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName){}
	}
}
