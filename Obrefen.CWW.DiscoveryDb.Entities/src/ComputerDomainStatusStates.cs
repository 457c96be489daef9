using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'COMPUTER_STATUS_STATES' table which allows CRUD style operations to be performed.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerDomainStatusStates : ComputerDomainStatusStatesBase
	{		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStates"/> class.
		/// </summary>
		public ComputerDomainStatusStates() : base() {}
		#endregion Constructors
	
	}
}
