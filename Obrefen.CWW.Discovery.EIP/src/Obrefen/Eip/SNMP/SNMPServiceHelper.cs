using System;

namespace Obrefen.EIP.SNMP {
    /// <summary>
    /// SOAP client of the device's SNMP web service (webservices/SNMP/1).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS-SNMPBinding", Namespace="http://www.obrefen.com/webservices/SNMP/1")]
    public class WSSNMPService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public WSSNMPService() {
            this.Url = "http://localhost/webservices/SNMP/1";
        }
    }

    /// <summary>
    /// Holds the device address and protocol settings and connects a WSSNMPService to the device.
    /// </summary>
    public class SNMPServiceHelper {
        private const string FMT_URL = "https://{0}/{1}";
        private const string FMT_NOSSL_URL = "http://{0}/{1}";
        private string sWebserviceLocation = "webservices/SNMP/1";

        public SNMPServiceHelper() {
            Device = "";
            SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        }

        public string Device { get; set; }

        public bool Secured { get; set; }

        public System.Web.Services.Protocols.SoapProtocolVersion SoapVersion { get; set; }

        public WSSNMPService ServiceProxy { get; private set; }

        /// <summary>Points a new service proxy at the device with the current settings.</summary>
        public void Connect() {
            WSSNMPService proxy = new WSSNMPService();
            proxy.SoapVersion = this.SoapVersion;
            proxy.Url = string.Format(Secured ? FMT_URL : FMT_NOSSL_URL, Device, sWebserviceLocation);
            proxy.Proxy = null;
            ServiceProxy = proxy;
        }
    }
}
