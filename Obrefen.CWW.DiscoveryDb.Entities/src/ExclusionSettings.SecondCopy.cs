using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the Entity class for the <see cref="ExclusionSettings"/> data.
	/// </summary>	
	/// <remarks>
	/// This is the actual Entity class, that is used across when providing 
	/// <see cref="ExclusionSettings"/> data use <see cref="ExclusionSettings"/> class.
	/// </remarks>	
	/// <seealso cref="ExclusionSettingsBase"/>
	[Serializable]
	[CLSCompliant(true)]
	public class ExclusionSettings : ExclusionSettingsBase
	{
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the <see cref="ExclusionSettings"/> class.
		/// </summary>
		public ExclusionSettings() : base() {}
		#endregion
	}
}
