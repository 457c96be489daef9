using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a single entity of type 'OpenPorts'.
	/// </summary>
	/// <remarks>
	/// You can inherit from this class and easily override to add your own custom implementation.
	/// </remarks>
	[CLSCompliant(true)]
	[Serializable]
	public class OpenPorts : OpenPortsBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="OpenPorts"/> instance.
		/// </summary>
		public OpenPorts()
		{
		}

		#endregion Constructors
	}
}
