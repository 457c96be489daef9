// CWWLib's EIP primitive (not among the files), written from its callers: the device EIP settings over EIPBase; written to the device by AssetManager.EIPUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    [Serializable, XmlInclude(typeof(EIP))]
    public class EIP : EIPBase
    {
        private AssetService _AssetService;

        public EIP(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public EIP(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public EIP(long printerID, AssetService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _AssetService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = AssetManager.EIPUpdateDevice(this, ref _AssetService, Convert.ToInt32(PrinterID), false, false);
        }
    }
}
