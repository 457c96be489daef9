#region Using Directives
using System;
using System.Xml.Serialization;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents a ComputerNamesInDomain entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerNamesInDomain : ComputerNamesInDomainBase 
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerNamesInDomain"/> class.
		/// </summary>
		public ComputerNamesInDomain() { }
		#endregion
	}
}
