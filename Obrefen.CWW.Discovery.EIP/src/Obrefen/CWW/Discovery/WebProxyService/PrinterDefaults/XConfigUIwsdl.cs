namespace Obrefen.CWW.Discovery.WebProxyService.PrinterDefaults {
    /// <summary>
    /// WSE client of the device's XConfig-UI service (printer defaults).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="XConfigUIBinding", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1")]
    public class XConfigUIwsdl : Microsoft.Web.Services3.WebServicesClientProtocol {
        public XConfigUIwsdl() {
            this.Url = "http://localhost/webservices/XConfig-UI/01";
        }
    }
}
