using System;

namespace Obrefen.DeviceManager.Interface
{
    /// <summary>
    /// The struct encapsulating printer details to be processed. 
    /// </summary>
    [Serializable()]
    public struct PrinterObject
    {
        /// <summary>
        /// The unique identifier that shows the device is in monitored state.
        /// </summary>
        public string PrinterID;

        /// <summary>
        /// The model name.
        /// </summary>
        public string Model;

        /// <summary>
        /// IP address assigned to this printer.
        /// </summary>
        public string IPAddress;

        /// <summary>
        /// Serial Number of this printer.
        /// </summary>
        public string SerialNumber;

        /// <summary>
        /// MAC address of this printer.
        /// </summary>
        public string MACAddress;

        /// <summary>
        /// sysObjectID for this printer.
        /// </summary>
        public string SysObjectID;
    }
}
