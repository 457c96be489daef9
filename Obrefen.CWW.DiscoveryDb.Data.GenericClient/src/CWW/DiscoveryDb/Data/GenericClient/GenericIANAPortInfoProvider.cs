using System;

using System.Data.Common;

using System.Xml.XPath;
using System.Xml.Serialization;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericProvider implementation of the IANAPortInfoProviderBase class for the Generic Provider. 
	/// This class is used to take a row from an SQL database table, and represent it as a IANAPortInfo object.
	/// This class is also used to insert, update, delete, and retrieve one or more rows in an SQL database table.
	///</summary>
	[System.CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class GenericIANAPortInfoProvider : GenericIANAPortInfoProviderBase
	{	
		#region Constructors
		
		/// <summary>
		/// All behaviour comes from the base class; this type only passes its settings through.
		/// </summary>
		public GenericIANAPortInfoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
	
}// end of Obrefen.CWW.DiscoveryDb.Data.GenericClient
