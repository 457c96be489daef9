namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Entities.Validation;
	
using System;
using System.Data.SqlClient;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

	// disables a compiler warning - Use new keyword if hiding was intended.
	#pragma warning disable 108
	//Disable the warnings for unreachable code.  This occurs when a primary key is not an identity.
	#pragma warning disable 0162


	/// <summary>
	///	This class is the Generic implementation of the GenericTrapCurrentSettingsProviderBase abstract class.
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class GenericTrapCurrentSettingsProvider : GenericTrapCurrentSettingsProviderBase
	{
		/// <summary>
		///	Initializes a new instance of the <see cref="GenericTrapCurrentSettingsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Should I use stored procedures</param>
		/// <param name="providerInvariantName">ProviderInvariantName</param>
		public GenericTrapCurrentSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName){}
		
	} // end class
} // end namespace
