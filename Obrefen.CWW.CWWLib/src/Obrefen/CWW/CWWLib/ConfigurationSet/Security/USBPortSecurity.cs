using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using static Obrefen.CWW.CWWLib.Utility;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// This object holds the USB port security settings.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(USBPortSecurity))]
    public class USBPortSecurity : USBPortSecurityBase
    {
        private Obrefen.CWW.Discovery.ConfigSet.SecurityService _SecurityService = null;

        /// <summary>
        /// Constructor that can be used to retrieve information from the database
        /// </summary>
        /// <param name="USBPortSecurityID">The ID of the row in the database to retrieve.</param>
        public USBPortSecurity(Guid USBPortSecurityID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(USBPortSecurityID)
        {
            // The database load runs in the base constructor, before the communication system is
            // assigned here.
            mCommunicationSystem = comm;
        }

        public USBPortSecurity(int policyId, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor that can be used to retrieve information stored in the device
        /// </summary>
        /// <param name="printerID">The Printer ID to connect to.</param>
        public USBPortSecurity(long printerID, Obrefen.CWW.Discovery.ConfigSet.SecurityService securityService, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            // The supplied service is stored before LoadFromDevice, which reads the port states
            // from it.
            _SecurityService = securityService;
            LoadFromDevice();
        }

        #region Device Methods

        /// <summary>
        /// Loads from the device
        /// </summary>
        protected override void LoadFromDevice()
        {
            // The supported flags always come from the SecurityService property, but the enabled
            // states come from the field passed to the constructor. Both must refer to the device.
            if (ProtocolService != null)
            {
                if (this.SecurityService.UsbService != null)
                {
                    // The Enabled fields record whether a port is supported. The Value fields hold
                    // the on/off state and are only read for supported ports.
                    _RearUSBPortEnabled = SecurityService.UsbService.IsRearUsbSupported;
                    if (_RearUSBPortEnabled)
                        _RearUSBPortValue = _SecurityService.UsbService.IsRearUsbEnabled;

                    _Rear1USBPortEnabled = SecurityService.UsbService.IsRear1UsbPortSupported;
                    if (_Rear1USBPortEnabled)
                    {
                        if (_SecurityService.UsbService.IsRear1UsbEnabled)
                            _Rear1USBPortValue = true;
                        else
                            _Rear1USBPortValue = false;
                    }

                    _Rear2USBPortEnabled = SecurityService.UsbService.IsRear2UsbPortSupported;
                    if (_Rear2USBPortEnabled)
                    {
                        if (_SecurityService.UsbService.IsRear2UsbEnabled)
                            _Rear2USBPortValue = true;
                        else
                            _Rear2USBPortValue = false;
                    }

                    _FrontUSBPortEnabled = SecurityService.UsbService.IsFrontUsbSupported;
                    if (_FrontUSBPortEnabled)
                        _FrontUSBPortValue = _SecurityService.UsbService.IsFrontUsbEnabled;

                    _FrontMainUSBPortEnabled = SecurityService.UsbService.IsFrontMainUsbPortSupported;
                    if (_FrontMainUSBPortEnabled)
                    {
                        if (_SecurityService.UsbService.IsFrontMainUsbEnabled)
                            _FrontMainUSBPortValue = true;
                        else
                            _FrontMainUSBPortValue = false;
                    }
                         
                    _FrontAuxiliaryUSBPortEnabled = SecurityService.UsbService.IsFrontAuxiliaryUsbPortSupported;
                    if (_FrontAuxiliaryUSBPortEnabled)
                    {
                        if (_SecurityService.UsbService.IsFrontAuxiliaryUsbEnabled)
                            _FrontAuxiliaryUSBPortValue = true;
                        else
                            _FrontAuxiliaryUSBPortValue = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shoots down our settings to the device.
        /// </summary>
        protected override void SaveToDevice()
        {
            // Falls back to the property when the constructor received no service, for example on
            // the database-loaded paths.
            if (_SecurityService == null)
                _SecurityService = this.SecurityService;

            // The update call may replace the cached service through the ref argument.
            ConfigSetApplyResult = SecurityManager.USBPortSecurityUpdateDevice(this, ref _SecurityService, false, false);
        }
        #endregion

        /// <summary>
        /// Copies an object.
        /// </summary>
        public override void Copy()
        {
            // A new ID makes the copy save as a separate row instead of overwriting the original.
            this.USBPortSecurityID = Guid.NewGuid();
            base.Copy();
        }
    }
}
