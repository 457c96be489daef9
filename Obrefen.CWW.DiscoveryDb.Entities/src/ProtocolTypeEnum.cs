namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// 	Represents a ProtocolTypeEnum object.
	/// </summary>
    [Serializable, CLSCompliant(true)]
	public class ProtocolTypeEnum : ProtocolTypeEnumBase
	{
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolTypeEnum"/> class.
		/// </summary>
		public ProtocolTypeEnum() : base()
		{ 
		}
#endregion		
	}
}
