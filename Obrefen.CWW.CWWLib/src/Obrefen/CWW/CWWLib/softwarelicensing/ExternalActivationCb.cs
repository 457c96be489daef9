// The licensing service's web-service client (ExternalActivationCb; its generated file was not among the files), written
// from FeatureInstallationKeysClient, which calls GetLicenseByFeature. The service URL comes from the
// gs_simlessExternalActivationCb setting.
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Obrefen.CWW.CWWLib.softwarelicensing
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ExternalActivationCbSoap", Namespace = "http://tempuri.org/")]
    public partial class ExternalActivationCb : SoapHttpClientProtocol
    {
        public ExternalActivationCb()
        {
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetLicenseByFeature", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetLicenseByFeature(string userName, string serialNumber, string featureCode, string countryCode, string customerName, string customerEmail, string signature)
        {
            object[] results = this.Invoke("GetLicenseByFeature", new object[] { userName, serialNumber, featureCode, countryCode, customerName, customerEmail, signature });
            return (string)results[0];
        }
    }

}
