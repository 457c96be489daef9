using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a record in the 'ModelCapability' table.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ModelCapability : ModelCapabilityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapability"/> class.
		/// </summary>
		public ModelCapability()
			: base() {
		}


		#endregion
		
	}
}
