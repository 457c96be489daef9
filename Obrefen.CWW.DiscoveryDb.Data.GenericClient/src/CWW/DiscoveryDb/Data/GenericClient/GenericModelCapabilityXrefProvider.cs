using System;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// Represents an enhanced provider for the ModelCapabilityXrefProviderBase class.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class GenericModelCapabilityXrefProvider : GenericModelCapabilityXrefProviderBase
	{
		#region Constructors        
		/// <summary>
		///	Initializes a new instance of the GenericModelCapabilityXrefProvider class.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		/// <param name="useStoredProcedure">True to use stored procedures.</param>
		/// <param name="providerInvariantName">The provider name.</param>
		public GenericModelCapabilityXrefProvider(string connectionString, bool useStoredProcedure, string providerInvariantName): base(connectionString,useStoredProcedure,providerInvariantName)
		{
		}		
		#endregion
	}//End Class

} // End namespace
