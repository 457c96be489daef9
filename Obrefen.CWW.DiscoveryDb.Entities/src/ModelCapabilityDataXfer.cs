using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a record in the 'ModelCapabilityDataXfer' table.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ModelCapabilityDataXfer : ModelCapabilityDataXferBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityDataXfer"/> class.
		/// </summary>
		public ModelCapabilityDataXfer()
			: base() {
		}


		#endregion
		
	}
}
