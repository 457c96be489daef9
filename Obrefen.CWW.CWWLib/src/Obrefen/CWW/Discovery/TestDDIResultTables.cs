// Result tables of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among the
// files: the ones only TestDDI's result views read (ports, finishing devices, asset tags, IP address source); written
// from that caller, with only the members it uses.
using System.Collections;

namespace Obrefen.CWW.Discovery
{
    /// <summary>The TCP and UDP ports a device listens on: TcpPortEntry and UdpPortEntry items.</summary>
    public class PortsTable
    {
        public ArrayList PortEntries = new ArrayList();
    }

    public class TcpPortEntry
    {
        public int localPort;
        public string localPortName;
    }

    public class UdpPortEntry
    {
        public int localPort;
        public string localPortName;
    }

    /// <summary>The finishing devices of a printer: FinshingDeviceEntry items.</summary>
    public class FinshingDeviceList
    {
        public ArrayList finDevList = new ArrayList();
    }

    public class FinshingDeviceEntry
    {
        public FinishingDeviceType finDevType;
        public bool presentOnOff;
    }

    /// <summary>The customer's and the maker's asset tag numbers of a device.</summary>
    public class CustomeAssetNumber
    {
        public string customerAssetNum;
        public string obrefenAssetTag;
    }

    /// <summary>How the device got its IP address.</summary>
    public class DeviceIPAddressSource
    {
        public IPAddressSource DeviceAddressSource;
    }
}
