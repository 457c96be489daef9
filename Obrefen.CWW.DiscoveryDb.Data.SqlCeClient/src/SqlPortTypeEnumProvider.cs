using System;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#region 
using System.Data.Common;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	/// <summary>
	/// This class is the SqlCe Client provider which is an implementation of the data access logic for the associated Entity class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlPortTypeEnumProvider : SqlPortTypeEnumProviderBase
	{
		/// <summary>
		///	Initializes a new instance of the <see cref="SqlPortTypeEnumProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If true use stored procedures.</param>
		/// <param name="providerInvariantName">The invariant provider name.</param>
		public SqlPortTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
