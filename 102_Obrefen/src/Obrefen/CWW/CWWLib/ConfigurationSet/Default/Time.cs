// CWWLib's Time primitive (not among the files), written from its callers: written to the device by PrinterDefaultManager.TimeUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    [Serializable, XmlInclude(typeof(Time))]
    public class Time : TimeBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        public Time(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public Time(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public Time(long printerID, PrinterDefaultService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.TimeUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
        }
    }
}
