using Microsoft.Win32;
using System;
using System.Linq;
using System.Security.Cryptography;
using CERTCLILib;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using MimeZo.Services.API.Client.Constants;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Class to provide Certificates from MSADCS Certificate Authority Servers
    /// </summary>
    public class MSADCSCertificate
    {
        #region Constants
        /// <summary>
        /// Log source used for the verbose entries only; the plain error and info entries go
        /// through ErrorLog without it.
        /// </summary>
        LogSource logSource = LogSource.CWW;
        private const int CR_IN_BASE64 = 0x1; // base 64 without headers
        private const int CR_IN_FORMATANY = 0; // default
        private const int CR_DISP_ISSUED = 3; // certificate issued
        private const int CR_DISP_UNDER_SUBMISSION = 5; // certificate still pending
        private const int CR_OUT_BASE64 = 0x1; // base 64 without headers
        private const int CR_OUT_CHAIN = 0x100; // full chain

        // Request Property flags
        // Accessors ordinals for GetCAProperty():
        private const int CR_PROP_TEMPLATES = 29;

        // Property types
        private const int PROPTYPE_STRING = 4;


        #endregion
        /// <summary>
        /// Method to get certificates from MSADCS server using csr
        /// </summary>
        public byte[] GetCertificate(string csr, string Template, bool IncludeChain, out ADCSCertStatus Status, out bool Haspermission, string certificateProviderUrl, string clientId, string clientSecret)
        {
            ErrorLog.getInstance().logInfo("MSADCS: Get Certificate Call to CA Server");

            byte[] retVal = null;
            Haspermission = true;
            // The CA reads the attribute string as name:value pairs, so the template travels as
            // "CertificateTemplate: <name>" rather than as a bare name.
            string templateName = string.Format("CertificateTemplate: {0}", Template);
            // The impersonation domain comes from this machine's own DNS domain, so the client
            // account has to belong to the domain the host is joined to.
            string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string id = clientId.Contains("\\") ? clientId.Split('\\')[1] : clientId;

            // Both the submission and any retrieval of the issued certificate run under the
            // impersonated account, so the CA judges template permission against that account and
            // not against the process identity.
            using (Impersonator imp = new Impersonator(id, domainName, clientSecret))
            {

                try
                {
                    CERTCLILib.CCertRequest certRequest = new CERTCLILib.CCertRequest();
                   // Submit returns the disposition code and not an HRESULT, and the switch
                   // compares it with the CR_DISP values. When submission fails outright, the COM
                   // call throws instead.
                   int hr = certRequest.Submit(CR_IN_BASE64, csr, templateName, certificateProviderUrl);
                   switch (hr)
                   {
                       case CR_DISP_ISSUED:
                           {
                               Status = ADCSCertStatus.Issued;
                               // GetCertificate returns base64 without headers, which is decoded
                               // here to raw bytes. With CR_OUT_CHAIN the output is a chain
                               // container and not a single certificate.
                               retVal = System.Convert.FromBase64String(
                                   IncludeChain ? certRequest.GetCertificate(CR_OUT_BASE64 | CR_OUT_CHAIN) : certRequest.GetCertificate(CR_OUT_BASE64)
                                       );
                               ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("MSADCSCertificate -> GetCertificate -> Certificate Issued"), logSource);
                           }
                           break;
                       case CR_DISP_UNDER_SUBMISSION:
                           {
                               ErrorLog.getInstance().logError("The certificate is still pending.");
                               ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("MSADCSCertificate -> GetCertificate -> The certificate is still pending"), logSource);
                               Status = ADCSCertStatus.Pending;
                           }
                           break;
                       default:
                           {
                               ErrorLog.getInstance().logError("The submission failed: " + certRequest.GetDispositionMessage() + " Last status: " + certRequest.GetLastStatus());
                               ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("MSADCSCertificate -> GetCertificate -> The submission failed: " + certRequest.GetDispositionMessage() + " Last status: " + certRequest.GetLastStatus()), logSource);

                               // A denial from the policy module is recognised only by this text
                               // inside the disposition message. Any other failure leaves
                               // Haspermission true.
                               if (certRequest.GetDispositionMessage().Contains("Denied by Policy Module"))
                               {
                                   Haspermission = false;
                                   ErrorLog.getInstance().logError("The user specified in CA configuration doesn't have access permission on selected certificate template");
                                   ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("MSADCSCertificate -> GetCertificate -> The user specified in CA configuration doesn't have access permission on selected certificate template"), logSource);
                               }
                               Status = ADCSCertStatus.Failed;
                           }
                           break;
                   } // switch
                }
                catch (COMException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (NotSupportedException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (CryptographicException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (InvalidCastException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (System.Security.SecurityException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (UriFormatException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
                catch (FormatException ex)
                {
                    ErrorLog.getInstance().logError("Request certificate failed", ex);
                    Status = ADCSCertStatus.Failed;
                }
            }
            return retVal;

    }

        /// <summary>
        /// Method to get certificate templates from MSADCS Server.
        /// </summary>
        public string[] GetMSADCSTemplates(string CAServer)
        {
            
            // When the property query fails, Template stays empty, and the split then returns a
            // single empty string rather than an empty array.
            string Template = string.Empty;
            try
            {
                CERTCLILib.CCertRequest certRequest = new CERTCLILib.CCertRequest();
                // The CA returns the template property as one newline-separated string, which is
                // split below.
                Template = certRequest.GetCAProperty(CAServer, CR_PROP_TEMPLATES, 0, PROPTYPE_STRING, 0);
            }
            catch (COMException ex)
            {
                ErrorLog.getInstance().logError("Template request failed", ex);
            }
            // The split is on "\n" only, so entries can keep a trailing carriage return, and a
            // trailing newline produces an empty last element.
            return Regex.Split(Template, "\n");
        }
    }
}
