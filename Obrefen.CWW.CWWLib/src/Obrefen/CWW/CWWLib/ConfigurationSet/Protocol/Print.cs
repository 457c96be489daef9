using System;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery;
using System.CodeDom.Compiler;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
	/// <summary>
	/// Protocol settings profile. In profile form it is keyed by PrintID or a policy. In printer
	/// form it is keyed by PrinterID and filled from the device.
	/// </summary>
	[Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(Print))]
    public class Print : PrintBase
    {
        public PrintWSD WSD
        {
            get
            {
                // WSD settings are created lazily on first access. Save checks the backing field,
                // so WSD settings never read are not saved.
                if (_WSD == null)
                {
                    if (!IsPrinter)
                    {
                        // A profile must have a WSD id before the non-policy constructor runs. An
                        // empty id is replaced with a new one so later Copy and Save calls have a
                        // key.
                        if (_WSDID == Guid.Empty) _WSDID = Guid.NewGuid();
                        // A positive PolicyID takes precedence, and the WSD settings are loaded
                        // for that policy instead of by _WSDID.
                        if (this.PolicyID > 0) _WSD = new PrintWSD(this.mCommunicationSystem, PolicyID);
                        else _WSD = new PrintWSD(_WSDID, this.mCommunicationSystem);
                    }
                    else
                    {
                        //Printer can only load holds information
                        _WSD = new PrintWSD(PrinterID, _ProtocolService, mCommunicationSystem);
                    }
                }
                return _WSD;
            }
            set { _WSD = value; }
        }
        private PrintWSD _WSD = null;

        ProtocolService _ProtocolService = null;
        /// <summary>
        /// Printer form. Values are read from the device during construction, before the
        /// communication system is assigned.
        /// </summary>
        public Print(long printerID, ProtocolService protocolservice, CommunicationSystem comm)
        {
            PrinterID = printerID;
            _ProtocolService = protocolservice;
            // If protocolservice is null, LoadFromDevice falls back to the ProtocolService
            // property. If that is also null, every field keeps its initial value.
            LoadFromDevice();
            mCommunicationSystem = comm;
        }

        public Print(Guid printID, CommunicationSystem comm)
            : base(printID)
        {
            SetDefaultValues();
            mCommunicationSystem = comm;
        }
        public Print(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            SetDefaultValues();
            mCommunicationSystem = comm;
        }


        /// <summary>
        /// -1 marks a port that has no value yet. Only unset ports receive a default, so values
        /// already loaded are kept. 515 is the standard LPD port and 9100 the usual raw printing
        /// port.
        /// </summary>
        private void SetDefaultValues()
        {
            if (_LPRPortValue == -1)
                _LPRPortValue = 515;
            if (_IPDirectP1PortValue == -1)
                _IPDirectP1PortValue = 9100;
        }

        /// <summary>
        /// Gives this profile and its WSD settings new identities so saving the copy does not
        /// overwrite the source.
        /// </summary>
        public override void Copy()
        {
            PrintID = Guid.NewGuid();
            // WSD must be copied before _WSDID is read, because Copy gives the WSD object its new
            // id. Reading the id first would leave the copy pointing at the source's WSD record.
            WSD.Copy();
            _WSDID = WSD.WSDID;
           
            // The base copy runs last, after both ids have been replaced.
            base.Copy();          
        }

        public override void Save()
        {
            // The base save always runs first. The extra database write and the WSD save below
            // happen only when WSD settings were loaded during this object's lifetime.
            base.Save();
            if (_WSD != null)
            {
                // The extra database write is skipped for printer-backed objects and whenever
                // _Changed is set.
                if (!_Changed && !IsPrinter)
                    PrintBase.SaveToDB(this);
                _WSD.Save();
            }

        }

        /// <summary>
        /// Every setting follows one pattern. The ...Enabled flag records whether the device
        /// reports support for it. The ...Value is read only when supported, so an unsupported
        /// value keeps its default or earlier value.
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            // No service is available, so nothing is read and the defaults stay in place.
            if (_ProtocolService == null)
                return;
            // protocols if supported
            if (_ProtocolService.LprService.IsSupported)
            {
                LprService lprservice = _ProtocolService.LprService;
                _LPREnabled = lprservice.IsLprEnabledIsSupported;
                if (_LPREnabled) _LPRValue = lprservice.IsLprEnabled;
                _LPRPortEnabled = lprservice.ListenSocketIsSupported;
                if (_LPRPortEnabled) _LPRPortValue = lprservice.ListenSocket;
                _LPRMaxConnectionsEnabled = lprservice.MaxClientsIsSupported;
                if (_LPRMaxConnectionsEnabled) _LPRMaxConnectionsValue = lprservice.MaxClients;
            }
            if (_ProtocolService.PDLSwitchingService.IsSupported)
            {
                PDLSwitchingService pdlswitchservice = _ProtocolService.PDLSwitchingService;
                _LPRPDLSwitchingEnabled = pdlswitchservice.IsPDLSwitchingIsSupported;
                if (_LPRPDLSwitchingEnabled) _LPRPDLSwitchingValue = pdlswitchservice.IsPDLSwitchingEnabled;
            }
            if (_ProtocolService.PlaceTemporaryHoldonWhichJobsService.IsSupported)
            {
                PlaceTemporaryHoldonWhichJobsService placetempholdservice = _ProtocolService.PlaceTemporaryHoldonWhichJobsService;
                _PlaceTemporaryHoldonWhichJobsEnabled = placetempholdservice.IsPlaceTemporaryHoldonWhichJobsIsSupported;
                if (_PlaceTemporaryHoldonWhichJobsEnabled) _PlaceTemporaryHoldonWhichJobsValue = placetempholdservice.placeTemporaryHoldonWhichJobs;
            }
            // This block is gated on the banner-page support flag itself rather than the service's
            // IsSupported. The same flag then becomes _PDLBannerPageEnabled.
            if (_ProtocolService.PDLBannerPageService.IsPDLBannerPageIsSupported)
            {
                PDLBannerPageService pdlbannerservice = _ProtocolService.PDLBannerPageService;
                _PDLBannerPageEnabled = pdlbannerservice.IsPDLBannerPageIsSupported;
                // This goes through the PDLBannerPageValue property, unlike the other values,
                // which are written to their backing fields.
                if (_PDLBannerPageEnabled) PDLBannerPageValue = pdlbannerservice.IsPDLBannerPageEnabled;
            }
            // The raw port service exposes three listen sockets. Port 1 maps to the unsuffixed
            // members, port 2 to the members ending in 1, and port 3 to those ending in 2.
            if (_ProtocolService.Port9100Service.IsSupported)
            {
                Port9100Service p9100Service = _ProtocolService.Port9100Service;
                _IPDirectEnabled = p9100Service.IsRawIpPrintingEnabledIsSupported;
                if (_IPDirectEnabled) _IPDirectValue = p9100Service.IsRawIpPrintingEnabled;
                _IPDirectP1PortEnabled = p9100Service.ListenSocketIsSupported;
                if (_IPDirectP1PortEnabled) _IPDirectP1PortValue = p9100Service.ListenSocket;
                _IPDirectP1BiDiEnabled = p9100Service.InternetRawBiDirectionalIsSupported;
                if (_IPDirectP1BiDiEnabled) _IPDirectP1BiDiValue = p9100Service.InternetRawBiDirectional;
                _IPDirectP1PDLSwitchingEnabled = p9100Service.AutoSwitchIsSupported;
                // The device reports a switching mode. It is stored as true only for
                // AutoPdlSwitching, and every other mode becomes false.
                if (_IPDirectP1PDLSwitchingEnabled) _IPDirectP1PDLSwitchingValue = p9100Service.AutoSwitch == Port9100PdlSwitch.AutoPdlSwitching ? true : false;
                _IPDirectP1MaxConnectionsEnabled = p9100Service.MaxClientsIsSupported;
                if (_IPDirectP1MaxConnectionsEnabled) _IPDirectP1MaxConnectionsValue = p9100Service.MaxClients;
                _IPDirectP1EOJTimeoutEnabled = p9100Service.JobTimeOutInSecondsIsSupported;
                if (_IPDirectP1EOJTimeoutEnabled) _IPDirectP1EOJTimeoutValue = p9100Service.JobTimeoutInSeconds;
                _IPDirectP1BannerPageEnabled = p9100Service.InternetRawBannerPageIsSupported;
                if (_IPDirectP1BannerPageEnabled) _IPDirectP1BannerPageValue = p9100Service.InternetRawBannerPage;
                _IPDirectP1BannerPageEachDocJobEnabled = p9100Service.InternetRawBannerPageEachDocJobIsSupported;
                if (_IPDirectP1BannerPageEachDocJobEnabled) _IPDirectP1BannerPageEachDocJobValue = p9100Service.InternetRawBannerPageEachDocJob;
                _IPDirectP1BannerPageJobContainPJLEnabled = p9100Service.InternetRawBannerPageJobContainPJLIsSupported;
                if (_IPDirectP1BannerPageJobContainPJLEnabled) _IPDirectP1BannerPageJobContainPJLValue = p9100Service.InternetRawBannerPageJobContainPJL;
                _IPDirectP2PortEnabled = p9100Service.ListenSocket1IsSupported;
                if (_IPDirectP2PortEnabled) _IPDirectP2PortValue = p9100Service.ListenSocket1;
                _IPDirectP2BiDiEnabled = p9100Service.InternetRawBiDirectional1IsSupported;
                if (_IPDirectP2BiDiEnabled) _IPDirectP2BiDiValue = p9100Service.InternetRawBiDirectional1;
                _IPDirectP2PDLSwitchingEnabled = p9100Service.AutoSwitch1IsSupported;
                // Same mapping as port 1: true only for AutoPdlSwitching.
                if (_IPDirectP2PDLSwitchingEnabled) _IPDirectP2PDLSwitchingValue = p9100Service.AutoSwitch1 == Port9100PdlSwitch.AutoPdlSwitching ? true : false;
                _IPDirectP2MaxConnectionsEnabled = p9100Service.MaxClients1IsSupported;
                if (_IPDirectP2MaxConnectionsEnabled) _IPDirectP2MaxConnectionsValue = p9100Service.MaxClients1;
                _IPDirectP2EOJTimeoutEnabled = p9100Service.JobTimeOutInSeconds1IsSupported;
                if (_IPDirectP2EOJTimeoutEnabled) _IPDirectP2EOJTimeoutValue = p9100Service.JobTimeoutInSeconds1;
                _IPDirectP2BannerPageEnabled = p9100Service.InternetRawBannerPage1IsSupported;
                if (_IPDirectP2BannerPageEnabled) _IPDirectP2BannerPageValue = p9100Service.InternetRawBannerPage1;
                _IPDirectP2BannerPageEachDocJobEnabled = p9100Service.InternetRawBannerPageEachDocJob1IsSupported;
                if (_IPDirectP2BannerPageEachDocJobEnabled) _IPDirectP2BannerPageEachDocJobValue = p9100Service.InternetRawBannerPageEachDocJob1;
                _IPDirectP2BannerPageJobContainPJLEnabled = p9100Service.InternetRawBannerPageJobContainPJL1IsSupported;
                if (_IPDirectP2BannerPageJobContainPJLEnabled) _IPDirectP2BannerPageJobContainPJLValue = p9100Service.InternetRawBannerPageJobContainPJL1;
                _IPDirectP3PortEnabled = p9100Service.ListenSocket2IsSupported;
                if (_IPDirectP3PortEnabled) _IPDirectP3PortValue = p9100Service.ListenSocket2;
                _IPDirectP3BiDiEnabled = p9100Service.InternetRawBiDirectional2IsSupported;
                if (_IPDirectP3BiDiEnabled) _IPDirectP3BiDiValue = p9100Service.InternetRawBiDirectional2;
                _IPDirectP3PDLSwitchingEnabled = p9100Service.AutoSwitch2IsSupported;
                // Same mapping as port 1: true only for AutoPdlSwitching.
                if (_IPDirectP3PDLSwitchingEnabled) _IPDirectP3PDLSwitchingValue = p9100Service.AutoSwitch2 == Port9100PdlSwitch.AutoPdlSwitching ? true : false;
                _IPDirectP3MaxConnectionsEnabled = p9100Service.MaxClients2IsSupported;
                if (_IPDirectP3MaxConnectionsEnabled) _IPDirectP3MaxConnectionsValue = p9100Service.MaxClients2;
                _IPDirectP3EOJTimeoutEnabled = p9100Service.JobTimeOutInSeconds2IsSupported;
                if (_IPDirectP3EOJTimeoutEnabled) _IPDirectP3EOJTimeoutValue = p9100Service.JobTimeoutInSeconds2;
                _IPDirectP3BannerPageEnabled = p9100Service.InternetRawBannerPage2IsSupported;
                if (_IPDirectP3BannerPageEnabled) _IPDirectP3BannerPageValue = p9100Service.InternetRawBannerPage2;
                _IPDirectP3BannerPageEachDocJobEnabled = p9100Service.InternetRawBannerPageEachDocJob2IsSupported;
                if (_IPDirectP3BannerPageEachDocJobEnabled) _IPDirectP3BannerPageEachDocJobValue = p9100Service.InternetRawBannerPageEachDocJob2;
                _IPDirectP3BannerPageJobContainPJLEnabled = p9100Service.InternetRawBannerPageJobContainPJL2IsSupported;
                if (_IPDirectP3BannerPageJobContainPJLEnabled) _IPDirectP3BannerPageJobContainPJLValue = p9100Service.InternetRawBannerPageJobContainPJL2;
            }
            if (_ProtocolService.IPPService.IsSupported)
            {
                IPPService ippService = _ProtocolService.IPPService;
                _IPPEnabled = ippService.EnabledIsSupported;
                if (_IPPEnabled) _IPPValue = ippService.Enabled;
                _IPPIdentifyPrinterEnabled = ippService.IdentifyPrinterIsSupported;
                if (_IPPIdentifyPrinterEnabled) _IPPIdentifyPrinterValue = ippService.IdentifyPrinter;
                _RemoteIPPFaxOutLogDisplayEnabled = ippService.RemoteIPPFaxOutLogDisplayIsSupported;
                if (_RemoteIPPFaxOutLogDisplayEnabled) _RemoteIPPFaxOutLogDisplayValue = ippService.RemoteIPPFaxOutLogDisplay;
            }
            if (_ProtocolService.RequireAuthenticationService.IsSupported)
            {
                RequireAuthenticationService requireAuthenticationService = _ProtocolService.RequireAuthenticationService;
                _RequireAuthenticationEnabled = requireAuthenticationService.RequireAuthenticationIsSupported;
                if (_RequireAuthenticationEnabled) _RequireAuthenticationValue = requireAuthenticationService.requireAuthentication;
            }
            if (_ProtocolService.ValidationLocationService.IsSupported)
            {
                ValidationLocationService validationLocationService = _ProtocolService.ValidationLocationService;
                _ValidationLocationEnabled = validationLocationService.ValidationLocationIsSupported;
                if (_ValidationLocationEnabled) _ValidationLocationValue = validationLocationService.ValidationLocation;
            }
            if (_ProtocolService.AuthenticationTypeService.IsSupported)
            {
                AuthenticationTypeService authenticationTypeService = _ProtocolService.AuthenticationTypeService;
                _AuthenticationTypeEnabled	= authenticationTypeService.AuthenticationTypeIsSupported;
                if (_AuthenticationTypeEnabled) _AuthenticationTypeValue = authenticationTypeService.AuthenticationType;
                // This goes through the DefaultServerEnabled property, while the value is written
                // to its backing field.
                DefaultServerEnabled = authenticationTypeService.DefaultServerIsSupported;
                if (DefaultServerEnabled) _DefaultServerValue = authenticationTypeService.DefaultServer;
            }
            if (_ProtocolService.FTPService.IsSupported)
            {
                FTPService ftpService = _ProtocolService.FTPService;
                _FTPEnabled = ftpService.IsFtpEnabledIsSupported;
                if (_FTPEnabled) _FTPValue = ftpService.IsFtpEnabled;
            }
            if (_ProtocolService.SFTPFillingService.IsSupported)
            {
                SFTPFillingService sFTPFillingService = _ProtocolService.SFTPFillingService;
                _SFTPFillingEnabled = sFTPFillingService.IsSFTPFillingIsSupported;
                if (_SFTPFillingEnabled) _SFTPFillingValue = sFTPFillingService.SFTPFilling;
            }
            // The USB services have no outer IsSupported gate. Their per-setting support flags
            // alone decide which values are read. Note that the print-from-USB setting is read
            // from PrintToUSBService.
            PrintToUSBService printToUSBService = _ProtocolService.PrintToUSBService;
            _IsPrintFromUSBEnabled = printToUSBService.IsPrintFromUSBEnabledIsSupported;
            if (_IsPrintFromUSBEnabled) _IsPrintFromUSBEnabledValue = printToUSBService.IsPrintFromUSBEnabled;

            // Connection mode and print timeout come from PrintFromUSBService.
            PrintFromUSBService printFromUSBService = _ProtocolService.PrintFromUSBService;
            _USBConnectionModeEnabled = printFromUSBService.USBConnectionModeIsSupported;
            if (_USBConnectionModeEnabled) _USBConnectionModeValue = printFromUSBService.USBConnectionModeValue;
            _PrintTimeOutEnabled = printFromUSBService.PrintTimeOutIsSupported;
            if (_PrintTimeOutEnabled) _PrintTimeOutValue = printFromUSBService.PrintTimeOut;

            UsbProtocolService usbProtocolService = _ProtocolService.UsbProtocolService;
            _PoweredDuringSleepModeEnabled = usbProtocolService.IsPoweredDuringSleepModeSupported;
            if (_PoweredDuringSleepModeEnabled) _PoweredDuringSleepModeValue = usbProtocolService.IsPoweredDuringSleepModeEnable;
           
        }
        protected override void SaveToDevice()
        {
            // The service is passed by ref, so the update call may replace _ProtocolService. Later
            // reads then use whatever instance it leaves behind.
            ProtocolManager.PrintProtocolUpdateDevice(this, ref _ProtocolService, false, false, 0, false);

        }
    }
}
