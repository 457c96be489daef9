// HttpProxyService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class HttpProxyService
    {
        public bool HTTPProxyEnableAuthenticationValue { get; set; }

        public string HTTPProxyPasswordValue { get; set; }

        public int HTTPProxyPortNumberValue { get; set; }

        public string HTTPProxyServerNameOrIPValue { get; set; }

        public string HTTPProxyUserNameValue { get; set; }

        public bool HTTPProxyValue { get; set; }

        public bool HTTPSProxyEnableAuthenticationValue { get; set; }

        public string HTTPSProxyPasswordValue { get; set; }

        public int HTTPSProxyPortNumberValue { get; set; }

        public string HTTPSProxyServerNameOrIPValue { get; set; }

        public string HTTPSProxyUserNameValue { get; set; }

        public string ProxyApplyConfigurationScriptValue { get; set; }

        public bool ProxyAutoDetect { get; set; }

        public bool ProxyAutoDetectIsReadOnly { get; set; }

        public string ProxyExceptionsListValue { get; set; }

        public bool ProxyIsConfigurationScriptValue { get; set; }

        public bool ProxyShareSettingsValue { get; set; }
    }
}
