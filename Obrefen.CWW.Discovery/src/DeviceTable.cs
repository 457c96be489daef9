using System.Collections;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// One row of a device table, with fields named after their host resource columns.
    /// </summary>
    public struct DeviceEntry
    {
        public int hrDeviceIndex;
        public string hrDeviceType;
        public string hrDeviceDescription;
        public string hrDeviceID;
        public hrDeviceStatus hrDevicCXrxDevStatus;
        public int hrDeviceErrors;
        
    }

    public struct DeviceTable
    {
        /// <summary>
        /// Untyped list; its elements are expected to be DeviceEntry values.
        /// </summary>
        public System.Collections.ArrayList DeviceEntries;
    }
}
