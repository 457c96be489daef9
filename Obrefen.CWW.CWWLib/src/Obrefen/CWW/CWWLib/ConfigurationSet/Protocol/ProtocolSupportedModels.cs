using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// The models the protocol settings support (ProtocolSupportedSysObjectIDs marked supported) with
    /// the discovered devices of each, and the device counts; shown by the supported models
    /// config-set control through SmartProtocolConfigSet.SupportedModels.
    /// </summary>
    public class ProtocolSupportedModels
    {
        private IList<DiscoveryProtocolSupportedDbBase> _SupportedList;
        private int _TotalDeviceFoundCount = -1;

        /// <summary>One row per supported model: its name and the number of devices discovered.</summary>
        public IList<DiscoveryProtocolSupportedDbBase> SupportedList
        {
            get
            {
                if (_SupportedList == null)
                    _SupportedList = new ProtocolSupportedSysObjectIDsService().GetSupportedProtocolList();
                return _SupportedList;
            }
        }

        /// <summary>The discovered devices that are of a supported model.</summary>
        public int SupportedDeviceFoundCount
        {
            get
            {
                int count = 0;
                foreach (DiscoveryProtocolSupportedDbBase model in SupportedList)
                    count += model.DevicesDiscovered;
                return count;
            }
        }

        /// <summary>All discovered devices (device type above 0).</summary>
        public int TotalDeviceFoundCount
        {
            get
            {
                if (_TotalDeviceFoundCount < 0)
                    _TotalDeviceFoundCount = new DiscoveryDataService().GetCountOfCompliantAndNonCompliantPrinters();
                return _TotalDeviceFoundCount;
            }
        }
    }
}
