using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// This class represents the entity object for the 'IPXServers' table in the database.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class IPXServers : IPXServersBase
	{	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="IPXServers"/> class.
		/// </summary>
		public IPXServers() : base()
		{
		}
		
		#endregion Constructors
	}
}
