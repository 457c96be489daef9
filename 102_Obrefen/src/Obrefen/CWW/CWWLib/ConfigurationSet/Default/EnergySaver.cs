// CWWLib's EnergySaver primitive (not among the files), written from its callers: written to the device by PrinterDefaultManager.EnergySaverUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    [Serializable, XmlInclude(typeof(EnergySaver))]
    public class EnergySaver : EnergySaverBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        public EnergySaver(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public EnergySaver(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public EnergySaver(long printerID, PrinterDefaultService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.EnergySaverUpdateDevice(this, ref _PrinterDefaultService, false, false);
        }
    }
}
