using MimeZo.CertManagement.Entity.Sectigo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Sectigo;
using MimeZo.Services.API.Client.Constants;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Wraps a SectigoClient built from one request builder, and records enrollment and download
    /// progress against deployment task rows in the database.
    /// </summary>
    public class SectigoCertificate
    {
        private readonly SectigoClient client;
        private LogSource logSource = LogSource.CertificateManagement;

        public SectigoCertificate(CertRequestBuilder requestBuilder)
        {
            this.client = new SectigoClient(requestBuilder);
        }

        /// <summary>
        /// Returns the certificate bytes, or null when enrollment, both download attempts or chain
        /// extraction fail. status is true only when a download returned bytes; haspermission turns
        /// false only when enrollment answers with status code "401".
        /// </summary>
        public byte[] GetCertificate(CertRequestBuilder builder, int taskDetailID, out bool status, out bool haspermission)
        {
            byte[] certFromChain = null;
            status = false;
            haspermission = true;

            try
            {
                SectigoCertificateResponse certResponse = EnrollCertificate(builder.SectigoRequest);

                if (certResponse != null && certResponse.IsSuccess)
                {
                    // The certificate ID is stored before any download, so the row holds it even
                    // when both download attempts come back empty.
                    UpdateCertificateID(taskDetailID, certResponse.CertId);
                    // Issuance is not immediate, so the first download waits 10 seconds; the whole
                    // method can block for about 20 seconds on the retry path.
                    Thread.Sleep(10000);
                    certFromChain = DownloadCertificate(certResponse.CertId);

                    if (certFromChain != null)
                    {
                        status = true;
                        ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SectigoCertificate -> GetCertificate -> Completed Certificate Download for the TaskDetailID - {0} ", taskDetailID),logSource);
                    }
                    else
                    {
                        ErrorLog.getInstance().logError("Initial download attempt failed. Checking if certificate is generated and retry download.");
                        ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SectigoCertificate -> GetCertificate -> Initial download attempt failed. Checking if certificate is generated and retry download for the TaskDetailID - {0}", taskDetailID), logSource);

                        // Exactly one retry after another 10 seconds; a second null leaves status
                        // false and the method returns null.
                        Thread.Sleep(10000);
                        certFromChain = DownloadCertificate(certResponse.CertId);
                        if (certFromChain != null)
                        {
                            status = true;
                            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SectigoCertificate -> GetCertificate -> Completed Certificate Download for the TaskDetailID - {0} ", taskDetailID), logSource);
                        }
                        else
                        {
                            ErrorLog.getInstance().logError("Certificate is not issued, taking longer than expected..");
                            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SectigoCertificate -> GetCertificate -> Certificate is not issued, taking longer than expected for the TaskDetailID - {0} ", taskDetailID), logSource);
                        }
                    }

                    // With IncludeChain false only the leaf certificate is returned; if extraction
                    // fails, certFromChain becomes null even though status stays true.
                    if (certFromChain != null && !builder.IncludeChain)
                    {
                        certFromChain = GetCASignedCertFromChain(certFromChain);
                    }
                }
                else if (certResponse != null && certResponse.StatusCode == "401")
                {
                    haspermission = false;
                }
            }
            catch (Exception exception) when (exception is NotSupportedException || exception is ArgumentException || exception is CryptographicException
            || exception is FormatException || exception is NullReferenceException || exception is ArgumentOutOfRangeException
            || exception is UriFormatException || exception is InvalidCastException || exception is System.Net.WebException)
            {
                ErrorLog.getInstance().logError(string.Format("Request certificate failed. {0}", exception.Message), exception);
            }
            return certFromChain;
        }

        public SectigoCertificateResponse EnrollCertificate(SectigoCertificateRequest request)
        {
            return this.client.EnrollCertificate(request);
        }

        public byte[] DownloadCertificate(string certId)
        {
            return this.client.DownloadCertificate(certId);
        }

        public TokenResponse GetAccessToken()
        {
            return this.client.GetAccessToken();
        }

        public bool CheckServerStatus()
        {
            return this.client.CheckServerStatus();
        }

        /// <summary>
        /// From a cert chain, get the client certificate that is signed by CA certificate.
        /// </summary>
        private byte[] GetCASignedCertFromChain(byte[] certChain)
        {
            byte[] certFromChain = null; 
            try
            {
                X509Certificate2 cert = new X509Certificate2(certChain);
                X509Chain chainContext = new X509Chain();                
                // The return value of Build is ignored, so an untrusted or incomplete chain still
                // yields its first element, which is the certificate passed in.
                chainContext.Build(cert);
                if (chainContext != null && chainContext.ChainElements.Count > 0)
                {
                    // GetRawCertData gives DER bytes without the chain or any private key.
                    certFromChain = chainContext.ChainElements[0].Certificate.GetRawCertData();
                }                
            }
            catch (Exception exception) when (exception is NotSupportedException || exception is ArgumentException || exception is FormatException
                    || exception is NullReferenceException || exception is ArgumentOutOfRangeException || exception is InvalidCastException || exception is System.Net.WebException)
            {
                ErrorLog.getInstance().logError(string.Format("Faile to extract CA signed certificate from chain. {0}", exception.Message), exception);
            }

            return certFromChain;
        }

        /// <summary>
        /// update the Database with the Certificate download status
        /// </summary>
        public void UpdateDownloadStatus(CertificateDeploymentType certificateDeploymentType, int taskDetailID, int printerID, bool status, bool hasPermission)
        {
            try
            {
                CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);

                if (status)
                {
                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)AuditStatus.CERTDOWNLOADSUCCESSFUL);
                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.DOWNLOADSUCCESSFUL);                    
                    if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.Install));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.Install));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                    {
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.Install));
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.Install));
                    }
                }
                else
                {                    
                    // A failure caused by the "401" enrollment response is stored as license
                    // unavailable rather than a plain download failure.
                    if (hasPermission)
                        db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)AuditStatus.CERTDOWNLOADFAILED);
                    else
                        db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)AuditStatus.CERTLICENSEUNAVAILABLE);
                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.DOWNLOADFAILED);
                    if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.NoChange));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.NoChange));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                    {
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.NoChange));
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)Constants.E_CertInstallationStatus.NoChange));
                    }
                }
            }
            catch (Exception exception) when (exception is System.Data.SqlClient.SqlException || exception is ArgumentException
            || exception is ArgumentNullException || exception is InvalidOperationException || exception is NullReferenceException
            || exception is ArgumentOutOfRangeException)
            {
                ErrorLog.getInstance().logError(string.Format("Certicate download status update failed. {0}", exception.Message), exception);
            }
        }

        /// <summary>
        /// Updates the Certificate ID returned by the request to the Database
        /// </summary>
        public void UpdateCertificateID(int taskDetailID, string certId)
        {
            CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);
            db.UpdateCertificateId(taskDetailID, certId);
        }

        /// <summary>
        /// To Update Deployment Status
        /// </summary>
        public void UpdateDeploymentStatus(int deploymentTaskID, List<KeyValuePair<int, bool>> printerStatus)
        {
            CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);
            // An empty list has no false entry, so it is reported as Completed.
            if (printerStatus.Any(p => p.Value == false))
            {
                // A server-specific status is used only when every entry has that key, including
                // successful entries; any mix falls through to CompletedError.
                if (printerStatus.All(q => q.Key == Convert.ToInt32(CertificateDeploymentStatus.CertServerNotConfigured)))
                {
                    if (db.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CertServerNotConfigured, DateTime.Now);
                    }
                }
                else if (printerStatus.All(q => q.Key == Convert.ToInt32(CertificateDeploymentStatus.CertServerNotResponding)))
                {
                    if (db.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CertServerNotResponding, DateTime.Now);
                    }
                }
                else
                {
                    if (db.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CompletedError, DateTime.Now);
                    }
                }
            }
            else
            {
                if (db.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                {
                    db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Completed, DateTime.Now);
                }
            }
        }
    }
}
