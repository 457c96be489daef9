using System.Collections;

namespace TestDDI
{
	/// <summary>
	/// The device filter frmDevFilter builds from the user's choices: the device types, IP subnets
	/// and IPX networks picked, the firmware and description text, and the device list it applies to.
	/// </summary>
	public class DevFilter
	{
		public ArrayList DeviceTypes = new ArrayList();
		public ArrayList IPSubnets = new ArrayList();
		public ArrayList IPXNetworks = new ArrayList();
		public string FirmwareString;
		public string DescriptionString;
		public ArrayList DeviceData;
	}
}
