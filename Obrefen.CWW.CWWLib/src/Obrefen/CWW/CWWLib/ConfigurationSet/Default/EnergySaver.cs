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

        private System.Collections.Generic.List<EnergySaverSchedule> _ScheduleList;

        /// <summary>The energy-saver schedules stored under this energy saver, read on first use.</summary>
        public System.Collections.Generic.List<EnergySaverSchedule> ScheduleList
        {
            get
            {
                if (_ScheduleList == null && EnergySaverID != Guid.Empty)
                    _ScheduleList = EnergySaverSchedule.GetListByEnergySaverID(EnergySaverID);
                return _ScheduleList;
            }
            set { _ScheduleList = value; }
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.EnergySaverUpdateDevice(this, ref _PrinterDefaultService, false, false);
        }
    }
}
