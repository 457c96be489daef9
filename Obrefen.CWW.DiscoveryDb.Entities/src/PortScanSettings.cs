using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a single entity of type 'PortScanSettings'.
	/// </summary>
	/// <remarks>
	/// You can inherit from this class and easily override to add your own custom implementation.
	/// </remarks>
	[CLSCompliant(true)]
	[Serializable]
	public class PortScanSettings : PortScanSettingsBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="PortScanSettings"/> instance.
		/// </summary>
		public PortScanSettings()
		{
		}

		#endregion Constructors
	}
}
