using System;
using System.Xml.Serialization;
using System.Data.Common;
using Obrefen.CWW.Discovery.ConfigSet;
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Network settings other than IP for one printer or policy. Each setting pairs an Enabled
    /// flag, meaning the device reports support, with a Value, and setters raise the shared change
    /// flag.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(OtherNetwork))]
    public class OtherNetwork : OtherNetworkBase
    {
        private Obrefen.CWW.Discovery.ConfigSet.ProtocolService _ProtocolService;
        public bool AppleTalkDeviceNameEnabled
        {
            get
            {
                return _AppleTalkDeviceNameEnabled;
            }
            set
            {
                // The change flag is sticky: once any setter has marked a change, later
                // assignments never clear it, even if they restore the original value.
                if (!_Changed)
                {
                    _Changed = !value.Equals(_AppleTalkDeviceNameEnabled);
                }
                _AppleTalkDeviceNameEnabled = value;
            }
        }

        public string AppleTalkDeviceNameValue
        {
            get
            {
                return _AppleTalkDeviceNameValue;
            }
            set
            {
                if (!_Changed)
                {
                    _Changed = !value.Equals(_AppleTalkDeviceNameValue);
                }
                _AppleTalkDeviceNameValue = value;
            }
        }
        public bool MicrosoftNetworkingHostNameEnabled
        {
            get
            {
                return _MicrosoftNetworkingHostNameEnabled;
            }
            set
            {
                if (!_Changed)
                {
                    _Changed = !value.Equals(_MicrosoftNetworkingHostNameEnabled);
                }
                _MicrosoftNetworkingHostNameEnabled = value;
            }
        }

        public string MicrosoftNetworkingHostNameValue
        {
            get
            {
                return _MicrosoftNetworkingHostNameValue;
            }
            set
            {
                if (!_Changed)
                {
                    _Changed = !value.Equals(_MicrosoftNetworkingHostNameValue);
                }
                _MicrosoftNetworkingHostNameValue = value;
            }
        }


        /// <summary>
        /// Read returns the encrypted codeword, never the plain text.
        /// </summary>
        public override string NetWareCodewordValue
        {
            get
            {
                return _NetWareCodewordValue;
            }
            set
            {
                // Empty input and the placeholder are ignored, so re-saving a form that shows the
                // placeholder keeps the stored codeword instead of overwriting it.
                if (value != "" && value != PwPlaceholder)
                {
                    // The stored field holds the encrypted form, so the change check compares
                    // ciphertext with ciphertext rather than the plain text the caller passed.
                    string cryptValue = Crypt.encryptString(value);

                    if (!_Changed)
                    {
                        _Changed = !cryptValue.Equals(_NetWareCodewordValue);
                    }
                    _NetWareCodewordValue = cryptValue;
                }
            }
        }

        /// <summary>
        /// Support is tracked apart from the codeword value because the device only reports whether
        /// a password can be set, never the password itself.
        /// </summary>
        public bool NetWareCodewordSupported
        {
            get
            {
                return _NetWareCodewordSupported;
            }
            // Assigning support does not touch the change flag, so this alone never marks the
            // object as modified.
            set
            {
                _NetWareCodewordSupported = value;
            }
        }

        private bool _AppleTalkDeviceNameEnabled = false;
        private string _AppleTalkDeviceNameValue = "";
        private bool _NetWareCodewordSupported = false;


       

        /// <summary>
        /// Builds the object from a discovered device: values are read from the supplied protocol
        /// service before the communication system is attached, so LoadFromDevice must not depend
        /// on mCommunicationSystem.
        /// </summary>
        public OtherNetwork(long printerID, ProtocolService protocolservice, CommunicationSystem comm)
        {
            PrinterID = printerID;
            _ProtocolService = protocolservice;
            LoadFromDevice();
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// Loads a stored record by its own id through the base class.
        /// </summary>
        public OtherNetwork(Guid otherNetworklID, CommunicationSystem comm) : base (otherNetworklID)
        {
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// Loads the record belonging to a policy through the base class.
        /// </summary>
        public OtherNetwork(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// A fresh id is assigned before the base copy so the duplicate is stored as a separate
        /// record and does not overwrite the source.
        /// </summary>
        public override void Copy()
        {
            OtherNetworkID = Guid.NewGuid();
            base.Copy();
        }

        /// <summary>
        /// Fills each group only when the device reports the service as supported; within a group,
        /// a value is read only when its own IsSupported flag is set, so unsupported values keep
        /// their defaults.
        /// </summary>
        protected override void LoadFromDevice()
        {
            // Falls back to the inherited ProtocolService when none was passed in; with neither
            // available, nothing is loaded and all fields keep their defaults.
            if (_ProtocolService == null)
                _ProtocolService = this.ProtocolService;
            if (_ProtocolService == null)
                return;
            
            // Writing the backing fields directly here skips the change tracking in the setters,
            // so loading from the device never marks the object as modified.
            if (_ProtocolService.AppleTalkService.IsSupported)
            {
                _AppleTalkEnabled = _ProtocolService.AppleTalkService.IsAppleTalkEnabledIsSupported;
                if (_AppleTalkEnabled)
                    _AppleTalkValue = _ProtocolService.AppleTalkService.IsAppleTalkEnabled;
                
                _AppleTalkDeviceTypeEnabled = _ProtocolService.AppleTalkService.PrinterTypeIsSupported;
                if (_AppleTalkDeviceTypeEnabled)
                    _AppleTalkDeviceTypeValue = _ProtocolService.AppleTalkService.PrinterType;

                _AppleTalkZoneEnabled = _ProtocolService.AppleTalkService.ZoneIsSupported;
                if (_AppleTalkZoneEnabled)
                    _AppleTalkZoneValue = _ProtocolService.AppleTalkService.Zone;

                _AppleTalkDeviceNameEnabled = _ProtocolService.AppleTalkService.PrinterNameIsSupported;
                if (_AppleTalkDeviceNameEnabled)
                    _AppleTalkDeviceNameValue = _ProtocolService.AppleTalkService.PrinterName;

            }
            if (_ProtocolService.GoogleCloudPrintService.IsSupported)
            {
                // These groups assign through the properties instead of the backing fields, so any
                // change tracking in those setters runs during the load.
                GoogleCloudPrintEnabled = _ProtocolService.GoogleCloudPrintService.GoogleCloudPrintIsSupported;
                if (GoogleCloudPrintEnabled)
                    _GoogleCloudPrintValue = _ProtocolService.GoogleCloudPrintService.GoogleCloudPrint;


                GoogleAccessToPrivetEnabled = _ProtocolService.GoogleCloudPrintService.EnableAccessToPrivetIsSupported;
                if (GoogleAccessToPrivetEnabled)
                    GoogleAccessToPrivetValue = _ProtocolService.GoogleCloudPrintService.EnableAccessToPrivet;


                GoogleCloudJobConversionEnabled = _ProtocolService.GoogleCloudPrintService.GoogleCloudJobConversionIsSupported;
                if (GoogleCloudJobConversionEnabled)
                    GoogleCloudJobConversionValue = _ProtocolService.GoogleCloudPrintService.GoogleCloudJobConversion;


                GoogleCloudPrinterIdEnabled = _ProtocolService.GoogleCloudPrintService.GoogleCloudPrinterIdIsSupported;
                if (GoogleCloudPrinterIdEnabled)
                    GoogleCloudPrinterIdValue = _ProtocolService.GoogleCloudPrintService.GoogleCloudPrinterId;


                DefaultPrinterNameEnabled = _ProtocolService.GoogleCloudPrintService.DeafultPrinterNameIsSupported;
                if (DefaultPrinterNameEnabled)
                    DefaultPrinterName = _ProtocolService.GoogleCloudPrintService.DeafultPrinterName;

                GoogleUserNameEnabled = _ProtocolService.GoogleCloudPrintService.GoogleUserNameIsSupported;
                if (GoogleUserNameEnabled)
                    GoogleUserNameValue = _ProtocolService.GoogleCloudPrintService.GoogleUserName;

                GoogleCloudRegistrationStatusEnabled = _ProtocolService.GoogleCloudPrintService.GoogleCloudRegistrationStatusIsSupported;
                if (GoogleCloudRegistrationStatusEnabled)
                    GoogleCloudRegistrationStatusValue = _ProtocolService.GoogleCloudPrintService.GoogleCloudRegistrationStatus;
            }
            if (_ProtocolService.AirprintMopriaService.IsSupported)
            {
                AllowScanningfromMopriaAirprintEnabled =
                    _ProtocolService.AirprintMopriaService.Is_AllowScanningIsSupported;
                if (AllowScanningfromMopriaAirprintEnabled)
                    AllowScanningfromMopriaAirprintValue = _ProtocolService.AirprintMopriaService.AllowScanning;


                RequireAuthenticationforScanningEnabled =
                    _ProtocolService.AirprintMopriaService.Is_RequireAuthenticationSupported;
                // The device value is stored as its integer code.
                if (RequireAuthenticationforScanningEnabled)
                    RequireAuthenticationforScanningValue =
                        (int) _ProtocolService.AirprintMopriaService.RequireAuthentication;
            }

            if (_ProtocolService.AirprintMopriaService.IsSupported)
            {
                iBeaconEnabled =
                    _ProtocolService.AirprintIBeaconService.Is_iBeaconIsSupported;
                if (iBeaconEnabled)
                    iBeaconEnabledValue =
                        _ProtocolService.AirprintIBeaconService.iBeacon;
            }


            if (_ProtocolService.NetBiosService.IsSupported)
            {
                Obrefen.CWW.Discovery.ConfigSet.NetBiosService NetBiosService = _ProtocolService.NetBiosService;


                // The enabled state is copied whether or not it is reported as supported, unlike
                // most other settings.
                _MicrosoftNetworkingEnabled = NetBiosService.IsNetBiosEnabledIsSupported;

                _MicrosoftNetworkingValue = NetBiosService.IsNetBiosEnabled;

                _MicrosoftNetworkingConnectionModeEnabled = NetBiosService.IsNetBiosEnabledIsSupported;

                // Mode code 1 is NetBIOS over the internet and 2 is over NetBEUI; Internet takes
                // precedence, and when neither is on, the previous value is kept.
                if (_MicrosoftNetworkingConnectionModeEnabled)
                {
                    if (NetBiosService.IsNetBiosOverInternetEnabled)
                        _MicrosoftNetworkingConnectionModeValue = 1;
                    else if (NetBiosService.IsNetBiosOverNetBeuiEnabled)
                        _MicrosoftNetworkingConnectionModeValue = 2;
                }
            }
            if (_ProtocolService.NetBiosApplicationService.IsSupported)
            {
                Obrefen.CWW.Discovery.ConfigSet.NetBiosApplicationService NetBiosApplicationService = _ProtocolService.NetBiosApplicationService;

                _MicrosoftNetworkingWorkgroupEnabled = NetBiosApplicationService.GroupNameIsSupported;
                if (_MicrosoftNetworkingWorkgroupEnabled)
                    _MicrosoftNetworkingWorkgroupValue = _ProtocolService.NetBiosApplicationService.GroupName;
                
                _MicrosoftNetworkingShareNameEnabled = NetBiosApplicationService.ServiceIsSupported;
                if (_MicrosoftNetworkingShareNameEnabled)
                    _MicrosoftNetworkingShareNameValue = NetBiosApplicationService.Service;

                _MicrosoftNetworkingShareNameCommentEnabled = NetBiosApplicationService.ShareNameCommentIsSupported;
                if (_MicrosoftNetworkingShareNameCommentEnabled)
                    _MicrosoftNetworkingShareNameCommentValue = NetBiosApplicationService.ShareNameComment;

                _MicrosoftNetworkingHostNameEnabled = NetBiosApplicationService.NameIsSupported;
                if (_MicrosoftNetworkingHostNameEnabled)
                    _MicrosoftNetworkingHostNameValue = NetBiosApplicationService.Name;

                _MicrosoftNetworkingHostNameCommentEnabled = NetBiosApplicationService.HostNameCommentIsSupported;
                if (_MicrosoftNetworkingHostNameCommentEnabled)
                    _MicrosoftNetworkingHostNameCommentValue = NetBiosApplicationService.HostNameComment;

                _MicrosoftNetworkingMaximumConnectionsEnabled = NetBiosApplicationService.MaximumConnectionsIsSupported;
                if (_MicrosoftNetworkingMaximumConnectionsEnabled)
                    _MicrosoftNetworkingMaximumConnectionsValue = NetBiosApplicationService.MaximumConnections;

                _MicrosoftNetworkingConnectionTimeoutEnabled = NetBiosApplicationService.JobTimeoutIsSupported;
                if (_MicrosoftNetworkingConnectionTimeoutEnabled)
                    _MicrosoftNetworkingConnectionTimeoutValue = NetBiosApplicationService.JobTimeout;
            }

            if (_ProtocolService.WinsService.IsSupported)
            {
                Obrefen.CWW.Discovery.ConfigSet.WinsService WinsService = _ProtocolService.WinsService;

                _WINSEnabled = WinsService.IsWinsEnabledIsSupported;

                if (_WINSEnabled)
                    _WINSValue = WinsService.IsWinsEnabled;
                
                _WINSPrimaryServerEnabled = WinsService.PrimaryServerAddressIsSupported;
                if (_WINSPrimaryServerEnabled)
                    _WINSPrimaryServerValue = WinsService.PrimaryServerAddress;
                
                _WINSSecondaryServerEnabled = WinsService.SecondaryServerAddressIsSupported;
                if (_WINSSecondaryServerEnabled)
                    _WINSSecondaryServerValue = WinsService.SecondaryServerAddress;
            }

            if (_ProtocolService.NetwareService.IsSupported)
            {
                Obrefen.CWW.Discovery.ConfigSet.NetwareService NetWareService = _ProtocolService.NetwareService;

                _NetWareEnabled = NetWareService.IsNetwareEnabledIsSupported;
                if (_NetWareEnabled)
                    _NetWareValue = NetWareService.IsNetwareEnabled;
                
                _NetWareFrameTypeEnabled = NetWareService.FrameOverrideIsSupported;
                if (_NetWareFrameTypeEnabled)
                    _NetWareFrameTypeValue = NetWareService.FrameOverride;
                
                _NetWarePollingIntervalEnabled = NetWareService.ServerPollIntervalIsSupported;
                if (_NetWarePollingIntervalEnabled)
                    _NetWarePollingIntervalValue = NetWareService.ServerPollInterval;
                
                _NetWarePrintServerEnabled = NetWareService.ServerNameIsSupported;
                if (_NetWarePrintServerEnabled)
                    _NetWarePrintServerValue = NetWareService.ServerName;

                // Only support is recorded; the codeword itself is never read from the device.
                _NetWareCodewordSupported = NetWareService.ServerPasswordIsSupported;


                _NetWareConnectionModeEnabled = NetWareService.ConnectionModeIsSupported;
                if (_NetWareConnectionModeEnabled)
                    _NetWareConnectionModeValue = (int)NetWareService.ConnectionMode;

                _NetWareFilingTransportEnabled = NetWareService.EnableNetwareOverIPIsSupported;
                if (_NetWareFilingTransportEnabled)
                    _NetWareFilingTransportValue = (Int32)NetWareService.EnableNetwareOverIP;

                // The setting counts as supported if the device supports either the IP address or
                // the host name form.
                _NetWareServerNameOrIPAddressEnabled = NetWareService.NetwareNDSIPAddressIsSupported || NetWareService.NetwareNDSIPHostNameIsSupported;
                // Both NDS sources are read in turn; when the device reports a non-empty IP
                // address as well as a host name, the address is assigned last and wins.
                if (NetWareService.NetwareNDSIPHostName != null && NetWareService.NetwareNDSIPHostName.Length > 0)
                    _NetWareServerNameOrIPAddressValue = NetWareService.NetwareNDSIPHostName;
                
                if (NetWareService.NetwareNDSIPAddress != null && NetWareService.NetwareNDSIPAddress.Length > 0)
                    _NetWareServerNameOrIPAddressValue = NetWareService.NetwareNDSIPAddress;
                
            }


            if (_ProtocolService.NFCService.IsSupported)
            {


                NFCEnabled = _ProtocolService.NFCService.IsNFCSupported;


                NFCHardwareInstalled = _ProtocolService.NFCService.IsNFCHardwareInstalled;


                // A value is read only when NFC is both supported and the hardware is installed.
                if (NFCHardwareInstalled && NFCEnabled)
                    NFCValue = _ProtocolService.NFCService.NFCProtocolValue;


            }



            if (_ProtocolService.NetwareApplicationService.IsSupported)
            {
                Obrefen.CWW.Discovery.ConfigSet.NetwareApplicationService NetWareApplicationService = _ProtocolService.NetwareApplicationService;

                _NetWareSapEnabled = NetWareApplicationService.IsSapEnabledIsSupported;
                if (_NetWareSapEnabled)
                    _NetWareSapValue = NetWareApplicationService.IsSapEnabled;
                
                _NetWareSapFrequencyEnabled = NetWareApplicationService.SapIntervalIsSupported;
                if (_NetWareSapFrequencyEnabled)
                    _NetWareSapFrequencyValue = NetWareApplicationService.SapInterval;
                
                // The device's ServerName, ServerName1, ServerName2 and ServerName3 map to bindery
                // file servers 1 through 4, in that order.
                _NetWareBinderyFileServer1Enabled = NetWareApplicationService.ServerNameIsSupported;
                if (_NetWareBinderyFileServer1Enabled)
                    _NetWareBinderyFileServer1Value = NetWareApplicationService.ServerName;
                
                _NetWareBinderyFileServer2Enabled = NetWareApplicationService.ServerName1IsSupported;
                if (_NetWareBinderyFileServer2Enabled)
                    _NetWareBinderyFileServer2Value = NetWareApplicationService.ServerName1;
                
                _NetWareBinderyFileServer3Enabled = NetWareApplicationService.ServerName2IsSupported;
                if (_NetWareBinderyFileServer3Enabled)
                    _NetWareBinderyFileServer3Value = NetWareApplicationService.ServerName2;
                
                _NetWareBinderyFileServer4Enabled = NetWareApplicationService.ServerName3IsSupported;
                if (_NetWareBinderyFileServer4Enabled)
                    _NetWareBinderyFileServer4Value = NetWareApplicationService.ServerName3;
                
                _NetWareNDSTreeEnabled = NetWareApplicationService.NdsTreeNameIsSupported;
                if (_NetWareNDSTreeEnabled)
                    _NetWareNDSTreeValue = NetWareApplicationService.NdsTreeName;
                
                _NetWareNDSContextEnabled = NetWareApplicationService.NdsContextIsSupported;
                if (_NetWareNDSContextEnabled)
                    _NetWareNDSContextValue = NetWareApplicationService.NdsContext;
                
            }

            if (_ProtocolService.SMBFilingService.IsSupported)
            {
                WorkflowScanningEnabled = _ProtocolService.SMBFilingService.WorkflowScanningIsSupported;
                // Scanning, fax and home-scan modes are stored as integer codes of the device
                // values.
                if (WorkflowScanningEnabled)
                    _WorkflowScanningValue = (int)_ProtocolService.SMBFilingService.WorkflowScanning;

                ServerFaxEnabled = _ProtocolService.SMBFilingService.ServerFaxIsSupported;
                if (ServerFaxEnabled)
                    ServerFaxValue = (int) _ProtocolService.SMBFilingService.ServerFax;

                ScanToHomeEnabled = _ProtocolService.SMBFilingService.ScanToHomeIsSupported;
                if (ScanToHomeEnabled)
                    ScanToHomeValue = (int) _ProtocolService.SMBFilingService.ScanToHome;
            }

            if (_ProtocolService.CloudBrowsingServices.IsSupported)
            {
                PrintFromCloudEnabled =
                    _ProtocolService.CloudBrowsingServices.PrintfromCloudEnabledIsSupported;
                if (PrintFromCloudEnabled)
                    PrintFromCloudValue =
                        _ProtocolService.CloudBrowsingServices.PrintfromCloudEnabled;
                ScantoCloudEnabled =
                    _ProtocolService.CloudBrowsingServices.ScantoCloudEnabledIsSupported;
                if (ScantoCloudEnabled)
                    ScantoCloudValue =
                        _ProtocolService.CloudBrowsingServices.ScantoCloudEnabled;
                AllowUsertoSaveEnabled =
                    _ProtocolService.CloudBrowsingServices.AllowUsertoSaveIsSupported;
                if (AllowUsertoSaveEnabled)
                    AllowUsertoSaveValue =
                        _ProtocolService.CloudBrowsingServices.AllowUsertoSave;
                PrintfromDropboxEnabled =
                    _ProtocolService.CloudBrowsingServices.PrintfromDropBoxEnabledIsSupported;
                if (PrintfromDropboxEnabled)
                    PrintfromDropboxValue =
                        _ProtocolService.CloudBrowsingServices.PrintfromDropBoxEnabled;
                PrintfromGoogleEnabled =
                    _ProtocolService.CloudBrowsingServices.PrintfromGoogleEnabledIsSupported;
                if (PrintfromGoogleEnabled)
                    PrintfromGoogleValue =
                        _ProtocolService.CloudBrowsingServices.PrintfromGoogleEnabled;
                PrintfromMicrosoftEnabled =
                    _ProtocolService.CloudBrowsingServices.PrintfromMicrosoftEnabledIsSupported;
                if (PrintfromMicrosoftEnabled)
                    PrintfromMicrosoftValue =
                        _ProtocolService.CloudBrowsingServices.PrintfromMicrosoftEnabled;
                ScantoDropboxEnabled =
                    _ProtocolService.CloudBrowsingServices.ScantoDropBoxEnabledIsSupported;
                if (ScantoDropboxEnabled)
                    ScantoDropboxValue =
                        _ProtocolService.CloudBrowsingServices.ScantoDropBoxEnabled;
                ScantoGoogleEnabled =
                    _ProtocolService.CloudBrowsingServices.ScantoGoogleEnabledIsSupported;
                if (ScantoGoogleEnabled)
                    ScantoGoogleValue =
                        _ProtocolService.CloudBrowsingServices.ScantoGoogleEnabled;
                ScantoMicrosoftEnabled =
                    _ProtocolService.CloudBrowsingServices.ScantoMicrosoftEnabledIsSupported;
                if (ScantoMicrosoftEnabled)
                    ScantoMicrosoftValue =
                        _ProtocolService.CloudBrowsingServices.ScantoMicrosoftEnabled;
            }
        }

        /// <summary>
        /// Sends the current settings to the device through ProtocolManager; the service is passed
        /// by ref, so that call may replace _ProtocolService.
        /// </summary>
        protected override void SaveToDevice()
        {
            ProtocolManager.OtherNetworkUpdateDevice(this, ref _ProtocolService, false, false);
        }
    }
}
