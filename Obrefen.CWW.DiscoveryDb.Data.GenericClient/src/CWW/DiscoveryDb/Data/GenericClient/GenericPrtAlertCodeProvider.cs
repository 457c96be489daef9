using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is a Data Access Component for underlying table(s) in your database.
	/// Type: Concrete Level.
	/// It inherits methods from the base class <see cref="GenericPrtAlertCodeProviderBase"/> class.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class GenericPrtAlertCodeProvider : GenericPrtAlertCodeProviderBase
	{
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the GenericPrtAlertCodeProvider class.
		///</summary>
		public GenericPrtAlertCodeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion
	} // end class
} // end namespace
