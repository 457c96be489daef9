using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#region CYRETIA Using Statements 
#endregion CYRETIA Using Statements

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the concrete provider that performs the data access functions
	/// implemented by its generic base class.
	/// </summary>
	/// <remarks>You can inherit from this class and override desired methods for custom data access extensions.</remarks>
	[CLSCompliant(true)]
	[DataObject(true)]
	public class GenericXcmDetailTableProvider : GenericXcmDetailTableProviderBase
	{		
		#region Constructors	
        		
		/// <summary>	
		/// Initializes a new instance of the <see cref="GenericXcmDetailTableProvider"/> class with the specified
		/// connection string, and flag for StoredProcedure oriented persistence.
		/// </summary>
		/// <param name="connectionString">The specified database connection string.</param>
		/// <param name="useStoredProcedure">true to use stored procedures.</param>
		public GenericXcmDetailTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName) { }
		#endregion
	} // End Class
} // End namespace
