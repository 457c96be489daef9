#region Using Directives
using System;
using System.Xml.Serialization;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents a ComputerOSTypes entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComputerOSTypes : ComputerOSTypesBase 
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerOSTypes"/> class.
		/// </summary>
		public ComputerOSTypes() { }
		#endregion
	}
}
