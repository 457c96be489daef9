using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents one row in the 'AddDeviceAsync' table
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class AddDeviceAsync : AddDeviceAsyncBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsync"/> class.
		/// </summary>
		public AddDeviceAsync() : base()
		{
		}
	}
}
