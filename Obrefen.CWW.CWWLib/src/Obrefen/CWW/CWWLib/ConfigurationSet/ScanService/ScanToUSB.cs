using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public class ScanToUSB : ScanToUSBBase
    {
        private ScanServiceServices _ScanService = null;

        /// <summary>
        /// The base constructor loads from the database before the communication system is
        /// assigned, so the load cannot depend on it.
        /// </summary>
        public ScanToUSB(Guid ScanToUsbID, CommunicationSystem comm)
            :
            base(ScanToUsbID)
        {
          
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Builds the object from a live printer. Nothing is read when scanService is null.
        /// </summary>
        public ScanToUSB(long printerid, ScanServiceServices scanService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerid;
            _ScanService = scanService;
            LoadFromDevice();
        }


        // use this override for copying
        // in this case, the objects must have a new ID
        public override void Copy()
        {
            // The new id must be assigned before the base copy so the copy is saved as its own row
            // and does not overwrite the source row.
            ScanToUsbID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice()
        {
            if (_ScanService == null) return ;

            // The enabled flag holds whether the device supports the feature; the device's actual
            // on/off value is only read when it is supported and otherwise stays false.
            _IsScanToUSBEnabled = _ScanService.ScanToUSBService.IsScanToUSBEnabledIsSupported;
            if (_IsScanToUSBEnabled) _IsScanToUSBEnabledValue = _ScanService.ScanToUSBService.IsScanToUSBEnabled;
        }

        protected override void SaveToDevice()
        {
            // Objects built without a scan service fall back to the inherited ScanServiceServices
            // before the update is pushed.
            if (_ScanService==null) _ScanService = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.ScanToUSBUpdateDevice(this,(int) PrinterID, ref _ScanService, false, false, false);
        }

    }
}
