using System;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// EIP proxy server DTO
    /// </summary>
    public class EIPProxyServer : EIPProxyServerBase
    {
        /// <summary>
        /// Cached on first load or save; after that, a later change to base.AssetService is not
        /// picked up here.
        /// </summary>
        private AssetService _assetService = null;
        #region constructors
        public EIPProxyServer(Guid eipProxyServerId, CommunicationSystem comm)
            : base(eipProxyServerId)
        {
            mCommunicationSystem = comm;
        }
        public EIPProxyServer(CommunicationSystem comm, int policyId)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }
        #endregion

        #region methods
        public override void Copy()
        {
            // A fresh ID first, so the copied proxy settings become a separate row.
            EIPProxyServerID = Guid.NewGuid();
            base.Copy();
        }
        #endregion
        /// <summary>
        /// constructor for asset operations
        /// </summary>
        /// <param name="comm"></param>
        public EIPProxyServer(long printerID, AssetService assetService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            AssetService = assetService;
            PrinterID = printerID;
            // Reads the device at once, so constructing this object makes device calls and may be
            // slow or throw.
            LoadFromDevice();
        }
        /// <summary>
        /// Load the properties from device if assetservice has eipProxyService
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (_assetService == null)
                _assetService = base.AssetService;
            if (_assetService != null)
            {
                // If the device has no proxy service, no field is touched and the defaults stay.
                if (_assetService.EipProxyService.IsSupported == true)
                {
                    // Each *Enabled flag records whether the device supports that setting; its
                    // value is read only when true, so unsupported values keep their defaults.
                    _ServerModeEnabled = _assetService.EipProxyService.ProxyServerModeIsSupported;
                    if (_ServerModeEnabled == true)
                        _ServerModeValue = (int)_assetService.EipProxyService.ProxyServerMode;

                    _BypassRulesEnabled = _assetService.EipProxyService.BypassProxyRulesIsSupported;
                    if (_BypassRulesEnabled == true)
                        _BypassRulesValue = _assetService.EipProxyService.BypassProxyRules;

                    _SetForBothProtocolsEnabled = _assetService.EipProxyService.SetForBothProtocolsIsSupported;
                    if (_SetForBothProtocolsEnabled == true)
                        _SetForBothProtocolsValue = _assetService.EipProxyService.SetForBothProtocols;


                    _HttpServerEnableEnabled = _assetService.EipProxyService.HttpProxyServerEnabledIsSupported;
                    if (_HttpServerEnableEnabled == true)
                        _HttpServerEnableValue = _assetService.EipProxyService.HttpProxyServerEnabled;

                    _HttpDnsEnabled = _assetService.EipProxyService.HttpDnsNameOrIpAddressIsSupported;
                    if (_HttpDnsEnabled == true)
                        _HttpDnsValue = _assetService.EipProxyService.HttpDnsNameOrIpAddress;

                    _HttpPortEnabled = _assetService.EipProxyService.HttpPortIsSupported;
                    if (_HttpPortEnabled == true)
                        _HttpPortValue = _assetService.EipProxyService.HttpPort;


                    _HttpsServerEnableEnabled = _assetService.EipProxyService.HttpsProxyServerEnabledIsSupported;
                    if (_HttpsServerEnableEnabled == true)
                        _HttpsServerEnableValue = _assetService.EipProxyService.HttpsProxyServerEnabled;

                    _HttpsDnsEnabled = _assetService.EipProxyService.HttpsDnsNameOrIpAddressIsSupported;
                    if (_HttpsDnsEnabled == true)
                        _HttpsDnsValue = _assetService.EipProxyService.HttpsDnsNameOrIpAddress;

                    _HttpsPortEnabled = _assetService.EipProxyService.HttpsPortIsSupported;
                    if (_HttpsPortEnabled == true)
                        _HttpsPortValue = _assetService.EipProxyService.HttpsPort;
                }
            }
        }
        /// <summary>
        /// Apply the ConfigSet properties to the device.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_assetService == null)
                _assetService = base.AssetService;

            // PrinterID is a long; Convert.ToInt32 throws OverflowException for IDs outside the
            // int range.
            base.ConfigSetApplyResult = AssetManager.EIPProxyUpdate(this, ref _assetService, Convert.ToInt32(PrinterID),
                        false, false);
        }

    }
}
