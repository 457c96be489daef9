using System;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// An IPP device as installed on this machine, to be recorded in the mapping file.
    /// </summary>
    public class IPPMappingData
    {
        public Guid DeviceId { get; set; }

        public string PortName { get; set; }

        public int Port { get; set; }

        public string DeviceName { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public bool IsManualInstallation { get; set; }
    }
}
