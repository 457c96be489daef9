using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
	/// <summary>
	/// Template capability with device-backed load and save; the printer constructor fills the
	/// fields from the device record instead of the database.
	/// </summary>
	[Serializable]
    [XmlInclude(typeof(Obrefen.CWW.CWWLib.ConfigurationSet.Default.Capability))]
	public class Capability : CapabilityBase
	{
        private PrinterDefaultService _PrinterDefaultService;

        [XmlIgnore]
        public Boolean AreOptionsDeviceSupplied
        {
            get { return _AreOptionsDeviceSupplied; }
            set { _AreOptionsDeviceSupplied = value; }
        }
        private Boolean _AreOptionsDeviceSupplied = false;
        
		public Capability(CommunicationSystem comm)
		{
            mCommunicationSystem = comm;
		}

        /// <summary>
        /// Reads the device at once, so PrinterID and the service must be set before LoadFromDevice
        /// runs.
        /// </summary>
        public Capability(long printerID,PrinterDefaultService printerDefaultService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = printerDefaultService;
            LoadFromDevice();
        }

        /// <summary>
        /// The base constructor loads from the database before mCommunicationSystem is assigned
        /// here, so that load must not need it.
        /// </summary>
        public Capability(Guid capabilityID, CommunicationSystem comm) : base(capabilityID)
        {
            mCommunicationSystem = comm;
        }
        
		public override void Copy()
		{
			// A fresh ID is taken before base.Copy so the copy is not stored over the source row.
			CapabilityID = Guid.NewGuid();
			base.Copy();
		}
        
		protected override void SaveToDevice()
		{
            // PrinterID is narrowed to int here; a value beyond the int range throws
            // OverflowException.
            ConfigSetApplyResult = PrinterDefaultManager.CapabilityUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
		}

		protected override void LoadFromDevice()
		{             
            Printer pp = new Printer(Convert.ToInt32(PrinterID));
            // Only type 1 takes finishing from the default service; if none was passed, the
            // PrinterDefaultService member is tried before giving up.
            if (pp.p_type == 1)
            {
                if (_PrinterDefaultService == null)
                    _PrinterDefaultService = PrinterDefaultService;

                if (_PrinterDefaultService != null)
                {
                    if (_PrinterDefaultService.FinishingDeviceOptionsService != null)
                    {
                        // Unsupported finishing leaves the finishing fields at their defaults, but
                        // the device-supplied flag is still copied.
                        if (_PrinterDefaultService.FinishingDeviceOptionsService.IsSupported)
                        {
                            _FinishingEnabled = _PrinterDefaultService.FinishingDeviceOptionsService.IsSupported;
                            _FinishingValue = _PrinterDefaultService.FinishingDeviceOptionsService.FinishingCap;
                        }
                        _AreOptionsDeviceSupplied = _PrinterDefaultService.FinishingDeviceOptionsService.AreOptionsDeviceSupplied;
                    }
                }
            }
            // Types 3 and 8 are peripherals: every capability counts as enabled, whatever -1
            // markers the record holds.
            bool bool_peripheral = (  (pp.p_type == 3 || pp.p_type == 8) ? true : false);
            if (bool_peripheral)
            {
                _FinishingEnabled = true;
                _FinishingValue = pp.p_finishingCap;
            }

            // A -1 in the record means the capability is unknown; the field stays disabled and its
            // value keeps the default. For example, p_advertisedPPM of -1 on a type 1 device
            // leaves BlackRatedPPMValue at -1.
            _ColorCapableEnabled = (pp.p_colorCapable != -1 ? true : false) | bool_peripheral;
            if (_ColorCapableEnabled)
                _ColorCapableValue = (pp.p_colorCapable == 1 ? true : false);

            _DuplexCapableEnabled = (pp.p_duplexCapable != -1 ? true : false) | bool_peripheral;
            if (_DuplexCapableEnabled)
                _DuplexCapableValue = (pp.p_duplexCapable == 1 ? true : false);
            
            _BlackRatedPPMEnabled = (pp.p_advertisedPPM != -1 ? true : false) | bool_peripheral;
            if (_BlackRatedPPMEnabled)
                _BlackRatedPPMValue = pp.p_advertisedPPM;

            _ColorRatedPPMEnabled = (pp.p_colorPPM != -1 ? true : false) | bool_peripheral;
            if (_ColorRatedPPMEnabled)
                _ColorRatedPPMValue = pp.p_colorPPM;
		}

	}
}
