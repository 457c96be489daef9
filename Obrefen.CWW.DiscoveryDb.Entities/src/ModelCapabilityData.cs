namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// 	Represents a ModelCapabilityData object.
	/// </summary>
    [Serializable, CLSCompliant(true)]
	public class ModelCapabilityData : ModelCapabilityDataBase
	{
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityData"/> class.
		/// </summary>
		public ModelCapabilityData() : base()
		{ 
		}
#endregion		
	}
}
