using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace BRITERIO.WebService
{
    /// <summary>
    /// Client of the update server's XLMAUWebService.asmx (SOAP). The caller sets Url.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "XLMAUWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class XLMAUWebService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/checkForUpdate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string checkForUpdate(string upgradeCode, string languageID, int version, string customData)
        {
            return (string)Invoke("checkForUpdate", new object[] { upgradeCode, languageID, version, customData })[0];
        }

        [WebMethod(MessageName = "checkForUpdate1")]
        [SoapDocumentMethod("http://tempuri.org/checkForUpdateWithOffering", RequestElementName = "checkForUpdateWithOffering", RequestNamespace = "http://tempuri.org/", ResponseElementName = "checkForUpdateWithOfferingResponse", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("checkForUpdateWithOfferingResult")]
        public string checkForUpdate(string upgradeCode, string languageID, int version, string customData, string currentOfferingVersionId)
        {
            return (string)Invoke("checkForUpdate1", new object[] { upgradeCode, languageID, version, customData, currentOfferingVersionId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/AccountLicenseChecker", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string AccountLicenseChecker(string xsmAccountDetails)
        {
            return (string)Invoke("AccountLicenseChecker", new object[] { xsmAccountDetails })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/LicenseCheckerResponse", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string LicenseCheckerResponse(string responseStatus)
        {
            return (string)Invoke("LicenseCheckerResponse", new object[] { responseStatus })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/getLCGlobalFlagEnabledOrDisabled", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool getLCGlobalFlagEnabledOrDisabled()
        {
            return (bool)Invoke("getLCGlobalFlagEnabledOrDisabled", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/CheckForOfferingChange", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckForOfferingChange(string currentOfferingVersionId)
        {
            return (string)Invoke("CheckForOfferingChange", new object[] { currentOfferingVersionId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetLatestDSCBrandingInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DSCPackageResult GetLatestDSCBrandingInfo(DSCBrandingParams objDSCBrandingParams)
        {
            return (DSCPackageResult)Invoke("GetLatestDSCBrandingInfo", new object[] { objDSCBrandingParams })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetLatestDSCBrandingInfoTestPage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DSCPackageResult GetLatestDSCBrandingInfoTestPage(DSCBrandingParams objDSCBrandingParams, string serviceUrl)
        {
            return (DSCPackageResult)Invoke("GetLatestDSCBrandingInfoTestPage", new object[] { objDSCBrandingParams, serviceUrl })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UpdateDownloadCounter", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void UpdateDownloadCounter(string siteGuid, string downloadID)
        {
            Invoke("UpdateDownloadCounter", new object[] { siteGuid, downloadID });
        }

        [SoapDocumentMethod("http://tempuri.org/TrackPolicy", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TrackPolicy(string appName, string[] details)
        {
            return (string)Invoke("TrackPolicy", new object[] { appName, details })[0];
        }
    }

    /// <summary>Which branding package is asked for: application, language and country.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class DSCBrandingParams
    {
    }

    /// <summary>The branding package the server has for the asked-for parameters.</summary>
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class DSCPackageResult
    {
    }
}
