#region Using Directives
using System;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DiscoveryData
	/// <summary>
	///  - Contains per device information dumped from the DM Server after a "dvmanage /dump" command has been issued.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class DiscoveryData : DiscoveryDataBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryData"/> class.
		/// </summary>
		public DiscoveryData()
        {
        }
		#endregion
	}
	#endregion
}
