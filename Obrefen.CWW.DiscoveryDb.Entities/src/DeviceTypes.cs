using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region Base DeviceTypes Object
	/// <summary>
	///		This is a data entity object class for storing the business entities.
	///		It is used by data repository classes to abstract data from underlying
	///		data store.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class DeviceTypes : DeviceTypesBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="DeviceTypes"/> instance.
		/// </summary>
		public DeviceTypes()
		{
		}
		#endregion
	} // End of Class
	#endregion
}
