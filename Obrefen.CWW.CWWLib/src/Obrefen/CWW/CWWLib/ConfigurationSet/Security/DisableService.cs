using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(DisableService))]
    public class DisableService : DisableServiceBase
    {
        #region Private Members

        /// <summary>
        /// These stay null until the first save, which then fills them from the base class
        /// properties.
        /// </summary>
        private SecurityService _SecurityService = null;
        private DisabledServices _DisableServices = null;
        private Printer _Printer = null;

        /// <summary>
        /// Every service is unsupported until a constructor or a device read sets it.
        /// </summary>
        private bool _HttpSupported = false;
        private bool _SlpSupported = false;
        private bool _UPnPSupported = false;
        private bool _IPv6Supported = false;
        private bool _GoogleCloudAccessSupported = false;
        private bool _AppleTalkSupported = false;
        private bool _MSNSupported = false;
        private bool _NetWareSupported = false;
        private bool _LprSupported = false;
        private bool _Port9100Supported = false;
        private bool _SmtpSupported = false;
        private bool _Pop3Supported = false;
        private bool _ScanToFileSupported = false;
        private bool _ScanToFaxSupported = false;
        private bool _ScanToEmailSupported = false;
        private bool _IFaxSendSupported = false;
        private bool _IFaxRecSupported= false;
        private bool _IPPSupported = false;
        private bool _ScanToMailboxSupported = false;
        private bool _ScanToHomeSupported = false;
        private bool _MopriaDiscoverySupported = false;
        private bool _WSDSupported = false;
        private bool _NFCSupported = false;
        private bool _NTPSupported = false;
        private bool _ProxyServerSupported = false;
        private bool _AirprintSupported = false;
        private bool _InstallWizardDispalySupported = false;

        #endregion
        #region Property Get/Set

        public bool HttpSupported 
        {
            get { return _HttpSupported; }
            set { _HttpSupported = value; }
        }

        public bool SlpSupported
        {
            get { return _SlpSupported; }
            set { _SlpSupported = value; }
        }

        public bool UPnPSupported
        {
            get { return _UPnPSupported; }
            set { _UPnPSupported = value; }
        }

        public bool IPv6Supported
        {
            get { return _IPv6Supported; }
            set { _IPv6Supported = value; }
        }

        public bool AppleTalkSupported
        {
            get { return _AppleTalkSupported; }
            set { _AppleTalkSupported = value; }
        }

        public bool GoogleCloudAccessSupported
        {
            get { return _GoogleCloudAccessSupported; }
            set { _GoogleCloudAccessSupported = value; }
        }

        public bool MSNSupported
        {
            get { return _MSNSupported; }
            set { _MSNSupported = value; }
        }

        public bool NetWareSupported
        {
            get { return _NetWareSupported; }
            set { _NetWareSupported = value; }
        }

        public bool LprSupported
        {
            get { return _LprSupported; }
            set { _LprSupported = value; }
        }

        public bool Port9100Supported
        {
            get { return _Port9100Supported; }
            set { _Port9100Supported = value; }
        }

        public bool SmtpSupported
        {
            get { return _SmtpSupported; }
            set { _SmtpSupported = value; }
        }

        public bool Pop3Supported
        {
            get { return _Pop3Supported;  }
            set { _Pop3Supported = value; }
        }

        public bool ScanToFileSupported
        {
            get { return _ScanToFileSupported; }
            set { _ScanToFileSupported = value; }
        }

        public bool ScanToFaxSupported
        {
            get { return _ScanToFaxSupported; }
            set { _ScanToFaxSupported = value; }
        }

        public bool ScanToEmailSupported
        {
            get { return _ScanToEmailSupported; }
            set { _ScanToEmailSupported = value; }
        }

        public bool IFaxSendSupported
        {
            get { return _IFaxSendSupported; }
            set { _IFaxSendSupported = value; }
        }

        public bool IFaxRecSupported
        {
            get { return _IFaxRecSupported; }
            set { _IFaxRecSupported = value; }
        }

        public bool IPPSupported
        {
            get { return _IPPSupported; }
            set { _IPPSupported = value; }
        }

        public bool ScanToMailboxSupported
        {
            get { return _ScanToMailboxSupported; }
            set { _ScanToMailboxSupported = value; }
        }

        public bool ScanToHomeSupported
        {
            get { return _ScanToHomeSupported; }
            set { _ScanToHomeSupported = value; }
        }

        public bool MopriaDiscoverySupported
        {
            get { return _MopriaDiscoverySupported; }
            set { _MopriaDiscoverySupported = value; }
        }

        public bool WSDSupported
        {
            get { return _WSDSupported; }
            set { _WSDSupported = value; }
        }

        public bool NFCSupported
        {
            get { return _NFCSupported; }
            set { _NFCSupported = value; }
        }

        public bool NTPSupported
        {
            get { return _NTPSupported; }
            set { _NTPSupported = value; }
        }

        public bool ProxyServerSupported
        {
            get { return _ProxyServerSupported; }
            set { _ProxyServerSupported = value; }
        }

        public bool AirprintSupported
        {
            get { return _AirprintSupported; }
            set { _AirprintSupported = value; }
        }

        public bool InstallWizardDisplaySupported
        {
            get { return _InstallWizardDispalySupported; }
            set { _InstallWizardDispalySupported = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// This creates a policy bound to one printer. The printer ID is narrowed to int to look up
        /// the Printer, so IDs above Int32.MaxValue do not keep their value.
        /// </summary>
        public DisableService( long printerID, CommunicationSystem comm)       
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _Printer = new Printer((int)printerID);

            // Device settings are read only when p_type is 1. For any other type, every Supported
            // flag keeps its field default of false and no lock value is set.
            if (_Printer.p_type == 1) LoadFromDevice();
        }

        /// <summary>
        /// This creates a new policy with a Guid ID. It assumes every service is supported except
        /// scan to mailbox and scan to home, so all options can be edited before any device has
        /// been read.
        /// </summary>
        public DisableService(Guid disableServiceID, CommunicationSystem comm)
            : base(disableServiceID)
        {
            mCommunicationSystem = comm;

            _HttpSupported = true;
            _SlpSupported = true;
            _UPnPSupported = true;
            _IPv6Supported = true;
            _AppleTalkSupported = true;
            _GoogleCloudAccessSupported = true;
            _MSNSupported = true;
            _NetWareSupported = true;
            _LprSupported = true;
            _Port9100Supported = true;
            _SmtpSupported = true;
            _Pop3Supported = true;
            _ScanToFileSupported = true;
            _ScanToFaxSupported = true;
            _ScanToEmailSupported = true;
            _IFaxSendSupported = true;
            _IFaxRecSupported = true;
            _IPPSupported = true;
            // Scan to mailbox and scan to home start out unsupported in a new policy, unlike every
            // other service. A device read in LoadFromDevice is what can switch them on.
            _ScanToMailboxSupported = false;
            _ScanToHomeSupported = false;
            _MopriaDiscoverySupported = true;
            _WSDSupported = true;
            _NFCSupported = true;
            _NTPSupported = true;
            _ProxyServerSupported = true;
            _AirprintSupported = true;
            _InstallWizardDispalySupported = true;
        }

        /// <summary>
        /// This builds the same defaults as the Guid constructor, but keyed by an integer policy
        /// ID.
        /// </summary>
        public DisableService(int policyId, CommunicationSystem comm)
            : base(policyId)
        {
            mCommunicationSystem = comm;

            _HttpSupported = true;
            _SlpSupported = true;
            _UPnPSupported = true;
            _IPv6Supported = true;
            _AppleTalkSupported = true;
            _GoogleCloudAccessSupported = true;
            _MSNSupported = true;
            _NetWareSupported = true;
            _LprSupported = true;
            _Port9100Supported = true;            
            _SmtpSupported = true;
            _Pop3Supported = true;
            _ScanToFileSupported = true;
            _ScanToFaxSupported = true;
            _ScanToEmailSupported = true;
            _IFaxSendSupported = true;
            _IFaxRecSupported = true;
            _IPPSupported = true;
            // These two stay false here for the same reason as in the Guid constructor. Keep the
            // two default lists in step when a service is added.
            _ScanToMailboxSupported = false;
            _ScanToHomeSupported = false;
            _MopriaDiscoverySupported= true;
            _WSDSupported = true;
            _NFCSupported = true;
            _NTPSupported = true;
            _ProxyServerSupported = true;
            _AirprintSupported = true;
            _InstallWizardDispalySupported = true;
        }

        #endregion Constructors

        #region Functions
        /// <summary>
        /// This fills the Supported flags and lock values from the DisableServices and
        /// SecurityService values read from the printer. It overwrites only the settings the device
        /// actually reports.
        /// </summary>
        protected override void LoadFromDevice()
        {
            #region Disable Services

            // Each of the three service groups is skipped when it is null. The flags for a skipped
            // group keep their earlier values, which are false after the printer ID constructor.
            if (DisableServices != null)
            {
                if (DisableServices.DisabledProtocolService != null)
                {
                    // Each pair follows one rule: store the Supported flag first, then read the
                    // lock value only when it is supported. For an unsupported service the
                    // existing lock field is left unchanged rather than cleared.
                    _AppleTalkSupported = DisableServices.DisabledProtocolService.LockAppleTalkIsSupported;
                    if (_AppleTalkSupported)_AppleTalkLocked = DisableServices.DisabledProtocolService.LockAppleTalk;

                    _GoogleCloudAccessSupported = DisableServices.DisabledProtocolService.LockGooglecloudAccessIsSupported;
                    if (_GoogleCloudAccessSupported) _GoogleCloudAccessLocked = DisableServices.DisabledProtocolService.LockGooglecloudAccess;

                    _HttpSupported = DisableServices.DisabledProtocolService.LockHTTPIsSupported;
                    if (_HttpSupported) _HttpLocked = DisableServices.DisabledProtocolService.LockHTTP;

                    _LprSupported = DisableServices.DisabledProtocolService.LockLPRIsSupported;
                    if (_LprSupported) _LprLocked = DisableServices.DisabledProtocolService.LockLPR;

                    _MSNSupported = DisableServices.DisabledProtocolService.LockMicrosoftNetworkingIsSupported;
                    if (_MSNSupported)_MSNLocked = DisableServices.DisabledProtocolService.LockMicrosoftNetworking;

                    _NetWareSupported = DisableServices.DisabledProtocolService.LockNetwareIsSupported;
                    if (_NetWareSupported)_NetWareLocked = DisableServices.DisabledProtocolService.LockNetware;

                    _Port9100Supported = DisableServices.DisabledProtocolService.LockPort9100IsSupported;
                    if (_Port9100Supported)_Port9100Locked = DisableServices.DisabledProtocolService.LockPort9100;

                    _IPPSupported = DisableServices.DisabledProtocolService.LockIPPIsSupported;
                    if (_IPPSupported)_IPPLocked = DisableServices.DisabledProtocolService.LockIPP;

                    _SlpSupported = DisableServices.DisabledProtocolService.LockSLPIsSupported;
                    if (_SlpSupported)_SlpLocked = DisableServices.DisabledProtocolService.LockSLP;

                    _UPnPSupported = DisableServices.DisabledProtocolService.LockUPnpIsSupported;
                    if (_UPnPSupported)_UPnPLocked = DisableServices.DisabledProtocolService.LockUPnp;

                    _IPv6Supported = DisableServices.DisabledProtocolService.LockIPV6IsSupported;
                    if (_IPv6Supported)_IPv6Locked = DisableServices.DisabledProtocolService.LockIPV6;

                    _Pop3Supported = DisableServices.DisabledProtocolService.LockPOP3IsSupported;
                    if (_Pop3Supported) _Pop3Locked = DisableServices.DisabledProtocolService.LockPOP3;

                    _SmtpSupported = DisableServices.DisabledProtocolService.LockSMTPIsSupported;
                    if (_SmtpSupported)_SmtpLocked = DisableServices.DisabledProtocolService.LockSMTP;


                    _MopriaDiscoverySupported = DisableServices.DisabledProtocolService.LockMoperiaDiscoveryIsSupported;
                    if (_MopriaDiscoverySupported) _MopriaDiscoveryLocked = DisableServices.DisabledProtocolService.LockMoperiaDiscovery;

                    _WSDSupported = DisableServices.DisabledProtocolService.LockWSDServiceIsSupported;
                    if (_WSDSupported)_WSDLocked = DisableServices.DisabledProtocolService.LockWSDService;

                    _NFCSupported = DisableServices.DisabledProtocolService.LockNFCServiceIsSupported;
                    if (_NFCSupported)_NFCLocked = DisableServices.DisabledProtocolService.LockNFCService;

                    _NTPSupported = DisableServices.DisabledProtocolService.LockNTPServiceIsSupported;
                    if(_NTPSupported)_NTPLocked = DisableServices.DisabledProtocolService.LockNTPService;

                    _ProxyServerSupported = DisableServices.DisabledProtocolService.LockProxyServerIsSupported;
                    if (_ProxyServerSupported) _ProxyServerLocked = DisableServices.DisabledProtocolService.LockProxyServer;

                    _AirprintSupported = DisableServices.DisabledProtocolService.LockAirprintServiceIsSupported;
                    if (_AirprintSupported) _AirprintLocked = DisableServices.DisabledProtocolService.LockAirprintService;
                }

                // Only IFax receive, scan to home and scan to mailbox are read from the scan
                // service. The other scan flags keep their earlier values.
                if (DisableServices.DisabledScanService != null)
                {
                    _IFaxRecSupported = DisableServices.DisabledScanService.LockScanToIFaxRecieveIsSupported;
                    if (_IFaxRecSupported) _IFaxRecLocked = DisableServices.DisabledScanService.LockScanToIFaxRecieve;

                    _ScanToHomeSupported = DisableServices.DisabledScanService.LockScanToHomeIsSupported;
                    if (_ScanToHomeSupported)_ScanToHomeLocked = DisableServices.DisabledScanService.LockScanToHome;

                    _ScanToMailboxSupported = DisableServices.DisabledScanService.LockScanToMailBoxIsSupported;
                    if (_ScanToMailboxSupported)_ScanToMailboxLocked = DisableServices.DisabledScanService.LockScanToMailBox;
                }

                if (DisableServices.DisabledEmailAlertService != null)
                {
                    // The email alert flag comes from the service's IsSupported value, so here
                    // Enabled means supported, not switched on.
                    _EmailAlertsEnabled = DisableServices.DisabledEmailAlertService.LockEmailAlertIsSupported;
                    if (_EmailAlertsEnabled)_EmailAlertsValue = DisableServices.DisabledEmailAlertService.LockEmailAlert;
                }
            }

            #endregion Disable Services

            #region Security Service

            // Only SecurityService itself is tested for null. Each nested service it exposes is
            // then read without a check.
            if (SecurityService != null)
            {
                // The console lock counts as supported only when both the console service and the
                // console message info service report support. If either one lacks it, the lock
                // value is left as it was.
                _ConsoleLockedEnabled = SecurityService.PrinterConsoleService.IsSupported && PrinterDefaultService.ConsoleMessageInfoService.IsSupported;
                // This is true only when the device lock state equals PrinterConsoleLock.Lock. Any
                // other state reads as unlocked.
                if (_ConsoleLockedEnabled) _ConsoleLockedValue = SecurityService.PrinterConsoleService.LockConsole == PrinterConsoleLock.Lock;

                _FirmwareUpgradeEnabled = SecurityService.FirmwareUpgradeEnableService.FirmwareUpgradeEnabledIsSupported;
                // The device reports whether firmware upgrade is enabled, while the policy value
                // holds the opposite, so the read result is negated here. A device with upgrades
                // enabled gives a value of false.
                if (_FirmwareUpgradeEnabled) _FirmwareUpgradeValue = !SecurityService.FirmwareUpgradeEnableService.FirmwareUpgradeEnabled;

                _JobLimitsEnabled = SecurityService.PrintControlAccessService.JobLimitsIsSupported;
                if (_JobLimitsEnabled)_JobLimitsValue = SecurityService.PrintControlAccessService.JobLimits;

                _BackupFileRestoreEnabled = SecurityService.PrintControlAccessService.BackupFileRestoreIsSupported;
                // Backup file restore is negated in the same way as firmware upgrade. The policy
                // value is true when the device reports restore as off.
                if (_BackupFileRestoreEnabled)_BackupFileRestoreValue = !SecurityService.PrintControlAccessService.BackupFileRestore;

                _CardReaderFirmWareUpdateEnabled = SecurityService.CardReaderFirmwareUpdateEnableService.CardReaderUpdateEnabledIsSupported;
                // The card reader update setting is stored as its integer value.
                if (_CardReaderFirmWareUpdateEnabled) _CardReaderFirmWareUpdateValue = (int)SecurityService.CardReaderFirmwareUpdateEnableService.CardReaderUpdateEnabled;

                _AuthAcctConfigurationEnabled = SecurityService.PrintControlAccessService.AccessConfigurationIsSupported;
                if (_AuthAcctConfigurationEnabled) _AuthAcctConfigurationValue = SecurityService.PrintControlAccessService.AccessConfiguration;

                _CloneFileEnabled = SecurityService.CloneFileEnableService.CloneFileEnabledIsSupported;
                if (_CloneFileEnabled)_CloneFileValue = SecurityService.CloneFileEnableService.CloneFileEnabled;

                _RemoteConsolePanelEnabled = SecurityService.RemoteConsolePanel.RemoteConsolePanelSupported;
                // The remote console panel value is converted to an integer with Convert.ToInt32
                // before it is stored.
                if (_RemoteConsolePanelEnabled)_RemoteConsolePanelValue = Convert.ToInt32(SecurityService.RemoteConsolePanel.RemoteConsolePanelValue);


                // The install wizard display flag is read from the security service, not the
                // disabled protocol group. It is still reset here whenever the security service is
                // present.
                _InstallWizardDispalySupported = SecurityService.DisableInstallwizardDisplayService.InstallWizardDisplayIsSupported;
                if (_InstallWizardDispalySupported) _InstallWizardDisplayLocked = SecurityService.DisableInstallwizardDisplayService.InstallWizardDisplay;
                
                _LockDownSecurityEnabled = SecurityService.LockDownSecurityService.LockDownSecurityEnabledSupported;
                if (_LockDownSecurityEnabled) _LockDownSecurityValue = SecurityService.LockDownSecurityService.LockDownSecurityEnabledValue;
               
                _LockDownSecurityCheckDailyAtEnabled = SecurityService.LockDownSecurityService.LockDownSecurityCheckDailyAtSupported;
                if (_LockDownSecurityCheckDailyAtEnabled) _LockDownSecurityCheckDailyAtValue = SecurityService.LockDownSecurityService.LockDownSecurityCheckDailyAtValue;

                _LockDownEmailConfirmReportEnabled = SecurityService.LockDownSecurityService.LockDownEmailConfirmReportSupported;
                if (_LockDownEmailConfirmReportEnabled) _LockDownEmailConfirmReportValue = SecurityService.LockDownSecurityService.LockDownEmailConfirmReportValue;

                _LockDownPrintedConfirmReportEnabled = SecurityService.LockDownSecurityService.LockDownPrintedConfirmReportSupported;
                if (_LockDownPrintedConfirmReportEnabled) _LockDownPrintedConfirmReportValue = SecurityService.LockDownSecurityService.LockDownPrintedConfirmReportValue;

                _LockDownActionTextEnabled = SecurityService.LockDownSecurityService.LockDownActionTextSupported;
                if (_LockDownActionTextEnabled) _LockDownActionTextValue = SecurityService.LockDownSecurityService.LockDownActionTextValue;
            }

            #endregion Security Service
        }
        /// <summary>
        /// This writes the policy to the device through SecurityManager.
        /// </summary>
        protected override void SaveToDevice()
        {
            // The services fetched on the first save are kept in fields and reused by later saves.
            // They are also passed by ref, so the update call can replace them and the next save
            // uses the replaced objects.
            if (_SecurityService == null) _SecurityService = SecurityService;
            if (_DisableServices == null) _DisableServices = DisableServices;

            // The result of the update is kept in ConfigSetApplyResult so callers can check
            // whether the device accepted the policy.
            ConfigSetApplyResult = SecurityManager.DisableServiceUpdateDevice(this, ref _DisableServices, ref _SecurityService, false, false, -1, null);
        }

        public override void Copy()
        {
            // A new ID is assigned before the base copy runs, so the copy is stored under its own
            // ID and not under the source policy's ID.
            DisableServiceID = Guid.NewGuid();
            base.Copy();
        }

        #endregion
    }

}
