using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using Obrefen.CWW.CWWLib;
using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Factory;
using MimeZo.CertManagement.Provider.InCommon;
using MimeZo.Services.API.Client.Constants;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    public class InCommonCertificate
    {
        /// <summary>
        /// Created once per instance. Every call below goes through this client.
        /// </summary>
        private readonly InCommonClient client = null;
        private LogSource logSource = LogSource.CertManager;

        public InCommonCertificate(string clientID, string clientSecret, string customerURI, string baseURL)
        {
            client = new InCommonClient(new ClientBuilder {UserId = clientID, CodeWord = clientSecret, CustomerUri = customerURI, BaseURL = baseURL });
        }

        /// <summary>
        /// Returns the certificate bytes, or null on any failure. status is true only when bytes
        /// were obtained. haspermission is always true on return from this method.
        /// </summary>
        public  byte[] GetCertificate(InCommonCertificateRequest request, int taskDetailID, bool includeChain, out bool status, out bool haspermission)
        {
            byte[] cert = null;
            status = false;
            haspermission = true;
            try
            {
                InCommonCertificateResponse commonResponse = GenerateCertificate(request);
                if (commonResponse.IsSuccess)
                {
                    // The sslId is stored before downloading, so it stays recorded even if the
                    // download fails.
                    UpdateSslID(taskDetailID, commonResponse.sslId); //Updates sslID
                    // Blocks the thread for 10 s. With the retry path the total wait reaches about
                    // 20 s, not counting the remote calls.
                    System.Threading.Thread.Sleep(10000);//Thread sleep for 10sec after Generate Cert request
                    cert = DownloadCertificate(commonResponse.sslId, includeChain);
                    if (cert != null)
                    {
                        status = true; // Download completed
                        ErrorLog.getVerboseInstance().logVerboseInfo(String.Format("CertificateManager -> CertificateDownloadProcessingInCommon -> Completed Certificate Download for the TaskDetailID - {0} ", taskDetailID), logSource);

                    }
                    else
                    {
                        ErrorLog.getInstance().logError("Initial download attempt failed. Checking if certificate is generated and retry download.");
                        ErrorLog.getVerboseInstance().logVerboseInfo(String.Format("InCommonCertificate -> GetCertificate -> Initial download attempt failed. Checking if certificate is generated and retry download for the TaskDetailID - {0}", taskDetailID), logSource);
                        InCommonCertDetailsResponse commonDetailsResponse = new InCommonCertDetailsResponse();
                        System.Threading.Thread.Sleep(10000);
                        commonDetailsResponse = GetCertificateDetails(commonResponse.sslId);// here GetDetails
                        // A retry happens only when the details call reports exactly "Issued"
                        // (case-sensitive). Otherwise the method returns null with status false.
                        if (commonDetailsResponse != null && commonDetailsResponse.status == "Issued")
                        {

                            cert = DownloadCertificate(commonResponse.sslId, includeChain);
                            if (cert != null)
                            {
                                status = true; // Download completed
                                ErrorLog.getVerboseInstance().logVerboseInfo(String.Format("CertificateManager -> CertificateDownloadProcessingInCommon -> Completed Certificate Download for the TaskDetailID - {0} ", taskDetailID), logSource);
                            }
                        }
                        else
                        {
                            ErrorLog.getInstance().logError("Certificate is not issued, taking longer than expected..");
                            ErrorLog.getVerboseInstance().logVerboseInfo(String.Format("CertificateManager -> CertificateDownloadProcessingInCommon -> Certificate is not issued, taking longer than expected for the TaskDetailID - {0} ", taskDetailID), logSource);
                        }
                    }







                }


            }
            catch (Exception ex) when (ex is System.NotSupportedException || ex is ArgumentException || ex is System.Security.Cryptography.CryptographicException || ex is FormatException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex is UriFormatException || ex is InvalidCastException || ex is WebException || ex != null) {
                
                ErrorLog.getInstance().logError(String.Format("Request certificate failed. {0}",ex.Message), ex);
            }
            return cert;
        }

        public  InCommonCertificateResponse GenerateCertificate(InCommonCertificateRequest request)
        {
            return client.GenerateCertificate(request);
        }

        public  byte[] DownloadCertificate(int sslId, bool IncludeChain)
        {
            return client.DownloadCertificate(sslId, IncludeChain);
        }

        public  bool CheckServerStatus()
        {
            return client.CheckServerStatus();
        }

        public InCommonCertDetailsResponse GetCertificateDetails(int sslId)
        {
            return client.GetCertificateDetails(sslId);
        }

        /// <summary>
        /// On success the detail download is marked Completed and the printer Waiting. On failure,
        /// hasPermission chooses between the Failed and InsufficientPermissions download states.
        /// Any exception is logged, not rethrown.
        /// </summary>
        public  void UpdateDownloadStatus(CertificateDeploymentType certificateDeploymentType, int taskDetailID, int printerID, bool status,bool hasPermission)
        {
            try
            {
                CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);
                if (status)
                {
                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)CertificateDeploymentDetailStatusType.Completed);
                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)CertificateDeploymentDetailStatusType.Waiting);
                    // The printer column updated depends on the deployment type. Other types leave
                    // the printer row unchanged.
                    if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.Completed));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.Completed));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                    {
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.Completed));
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.Completed));
                    }
                }
                else
                {
                    if(hasPermission)
                        db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed);
                    else
                        db.UpdateCertInstallationStatus(taskDetailID, "cdtd_downloadstatus", (int)CertificateDeploymentDetailStatusType.DownloadCertificateInsufficientPermissions);

                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed);
                    if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed));
                    else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                    {
                        db.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed));
                        db.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertificateDeploymentDetailStatusType.DownloadCertificateFailed));
                    }

                }
            }
            catch (Exception ex) when (ex is System.Data.SqlClient.SqlException || ex is System.ArgumentException || ex is System.ArgumentNullException || ex is InvalidOperationException || ex is NullReferenceException || ex is ArgumentOutOfRangeException || ex != null) {
                ErrorLog.getInstance().logError(String.Format("Certicate download status update failed. {0}", ex.Message), ex);
            }
        }
        /// <summary>
        /// Exceptions are not caught here, so they reach the caller.
        /// </summary>
        public void UpdateSslID(int taskDetailID, int sslID)
        {
            CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);
            db.UpdateCertificateSslId( taskDetailID, sslID);

        }
        /// <summary>
        /// Each pair is (status code, success flag). With an empty list, Any() is false and the
        /// task is marked Completed.
        /// </summary>
        public void UpdateDeploymentStatus(int deploymentTaskID, List<KeyValuePair<int, bool>> printerStatus)
        {
            CertificateManagementDB db = new CertificateManagementDB(GlobalSettings.getInstance().Dsn);
            // The task is a failure if even one printer failed. The failure kind is chosen only
            // when every entry's status code is the same CA-related code.
            if (printerStatus.Any(p => p.Value == false))
            {
                if (printerStatus.All(q => q.Key == (int)CertificateDeploymentStatus.CertServerNotConfigured))
                {

                    // A task the user has Stopped is never overwritten. This check is repeated
                    // before each UpdateProgress call.
                    if (db.GetTaskStatus(deploymentTaskID) != (int)DeploymentTaskStatus.Stopped)
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CertServerNotConfigured, DateTime.Now);
                    }
                }
                else if (printerStatus.All(q => q.Key == (int)CertificateDeploymentStatus.CertServerNotResponding))
                {

                    if (db.GetTaskStatus(deploymentTaskID) != (int)DeploymentTaskStatus.Stopped)
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CertServerNotResponding, DateTime.Now);
                    }
                }
                else
                {

                    if (db.GetTaskStatus(deploymentTaskID) != (int)DeploymentTaskStatus.Stopped)
                    {
                        db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CompletedError, DateTime.Now);
                    }

                }
            }
            else
            {

                if (db.GetTaskStatus(deploymentTaskID) != (int)DeploymentTaskStatus.Stopped)
                {
                    db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Completed, DateTime.Now);
                }
            }
        }
    }
}
