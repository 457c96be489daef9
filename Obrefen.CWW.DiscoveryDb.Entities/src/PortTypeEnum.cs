#region Using Directives
using System;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PortTypeEnum
	/// <summary>
	///  - Contains various enumeration values for the port type field.
	/// </summary>	
	[Serializable]
	[CLSCompliant(true)]
	public class PortTypeEnum : PortTypeEnumBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PortTypeEnum"/> class.
		/// </summary>
		public PortTypeEnum()
        {
        }
		#endregion
	}
	#endregion
}
