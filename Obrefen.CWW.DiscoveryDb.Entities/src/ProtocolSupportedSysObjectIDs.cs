#region Using Directives
using System;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// This class is a representation of a row of data that is retrieved from the database. It performs all activites required 
	/// of a row of data in a database.
	///</summary>	
	[Serializable]
	[CLSCompliant(true)]
	public partial class ProtocolSupportedSysObjectIDs : ProtocolSupportedSysObjectIDsBase 
	{	
		#region Constructors 
		/// <summary>
		/// Initializes a new instance of the Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs class.
		/// </summary>
		public ProtocolSupportedSysObjectIDs() : base()
		{
		}
		#endregion	
	}
}
