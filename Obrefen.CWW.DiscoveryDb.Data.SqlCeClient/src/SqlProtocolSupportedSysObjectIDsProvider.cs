#region Using Directives

using System;
using System.ComponentModel;

// Core 
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

// SqlCe 
using System.Data.SqlServerCe;

// Enterprise Library 
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.Common;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the Class for SQL Server CE 4.0 based data access methods that handle data operations with the ProtocolSupportedSysObjectIDs View.
	///</summary>
	[DataObject]
	// When you set the CLSCompliant assembly attribute on an assembly, the compiler verifies that everything in that assembly that is exposed outside the assembly is CLS-compliant.
	[CLSCompliant(true)]
	public class SqlProtocolSupportedSysObjectIDsProvider : SqlProtocolSupportedSysObjectIDsProviderBase
	{
		#region Contructors
		/// <summary>
		///	Creates a new <see cref="SqlProtocolSupportedSysObjectIDsProvider"></see> instance.
		/// </summary>
		// Only the assembly is CLSCompliant, that's why the constructors are public not protected.
		// Using CLSCompliant attribute together with protected constructors causes warnings at compile-time. 
		public SqlProtocolSupportedSysObjectIDsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
        : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	} // End Class
} // End Namespace
