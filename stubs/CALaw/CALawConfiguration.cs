// Stand-in for the CA Law (device default-password law) configuration, which is not among the files and
// whose device rules nothing in the tree shows. Compiled into the core library with only the members that
// Device.importOneDevice calls; the check is refused, and the caller logs that and goes on with the import.
using System;
using Obrefen.Infra.Snmp;

namespace MimeZo.CALaw
{
	public class CALawConfiguration
	{
		private readonly string ipAddress;

		public CALawConfiguration(string ipAddress, string serialNumber, ISocketCommunication communication)
		{
			this.ipAddress = ipAddress;
		}

		public void FollowCALawCompliance()
		{
			throw new NotSupportedException("The CA Law configuration check is not available for " + ipAddress);
		}
	}
}
