// CWWLib's proxy-server primitive (not among the files), written from its callers in ExternalServer and
// ProtocolManager: one connection's HTTP/HTTPS proxy settings over ProxyServerBase; a printer's values are
// read from the connection's HttpProxyService, and written back through ProtocolManager.ProxyServerUpdateDevice.
using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    [Serializable, XmlInclude(typeof(ProxyServer))]
    public class ProxyServer : ProxyServerBase
    {
        private HttpProxyService _HttpProxyService;

        public ProxyServer(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        public ProxyServer(Guid proxyServerID, CommunicationSystem comm)
            : base(proxyServerID)
        {
            mCommunicationSystem = comm;
        }

        public ProxyServer(CommunicationSystem comm, int policyID, ProxyConnectionMode mode)
            : base(policyID, mode)
        {
            mCommunicationSystem = comm;
        }

        public ProxyServer(Int64 printerID, ProxyConnectionMode mode, HttpProxyService httpProxyService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _ConnectionMode = mode;
            _HttpProxyService = httpProxyService;
            LoadFromDevice();
        }

        /// <summary>True once a setting was changed; ExternalServer saves its proxies when either changed.</summary>
        public bool IsChanged
        {
            get { return _Changed; }
        }

        protected override void LoadFromDevice()
        {
            if (_HttpProxyService == null)
                return;
            // Every setting the device answers is marked enabled, so a later save writes it back.
            _ProxyIsConfigurationScriptEnabled = true;
            _ProxyIsConfigurationScriptValue = _HttpProxyService.ProxyIsConfigurationScriptValue;
            _ProxyApplyConfigurationScriptEnabled = true;
            _ProxyApplyConfigurationScriptValue = _HttpProxyService.ProxyApplyConfigurationScriptValue ?? "";
            _ProxyShareSettingsEnabled = true;
            _ProxyShareSettingsValue = _HttpProxyService.ProxyShareSettingsValue;
            _HTTPProxyEnabled = true;
            _HTTPProxyValue = _HttpProxyService.HTTPProxyValue;
            _HTTPProxyServerNameOrIPEnabled = true;
            _HTTPProxyServerNameOrIPValue = _HttpProxyService.HTTPProxyServerNameOrIPValue ?? "";
            _HTTPProxyPortNumberEnabled = true;
            _HTTPProxyPortNumberValue = _HttpProxyService.HTTPProxyPortNumberValue;
            _HTTPProxyEnableAuthenticationEnabled = true;
            _HTTPProxyEnableAuthenticationValue = _HttpProxyService.HTTPProxyEnableAuthenticationValue;
            _HTTPProxyUserNameEnabled = true;
            _HTTPProxyUserNameValue = _HttpProxyService.HTTPProxyUserNameValue ?? "";
            _HTTPSProxyServerNameOrIPEnabled = true;
            _HTTPSProxyServerNameOrIPValue = _HttpProxyService.HTTPSProxyServerNameOrIPValue ?? "";
            _HTTPSProxyPortNumberEnabled = true;
            _HTTPSProxyPortNumberValue = _HttpProxyService.HTTPSProxyPortNumberValue;
            _HTTPSProxyEnableAuthenticationEnabled = true;
            _HTTPSProxyEnableAuthenticationValue = _HttpProxyService.HTTPSProxyEnableAuthenticationValue;
            _HTTPSProxyUserNameEnabled = true;
            _HTTPSProxyUserNameValue = _HttpProxyService.HTTPSProxyUserNameValue ?? "";
            _ProxyExceptionsListEnabled = true;
            _ProxyExceptionsListValue = _HttpProxyService.ProxyExceptionsListValue ?? "";
        }

        protected override void SaveToDevice()
        {
            ProtocolService protocolService = ProtocolService;
            if (protocolService != null)
                ProtocolManager.ProxyServerUpdateDevice(this, _ConnectionMode, ref protocolService, false);
        }
    }
}
