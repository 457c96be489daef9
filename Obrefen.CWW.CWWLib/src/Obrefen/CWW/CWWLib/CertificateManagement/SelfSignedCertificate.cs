using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Obrefen.CWW.CWWLib.CertificateManagement;
using Obrefen.CWW.Discovery.ConfigSet.Security;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using System.IO;
using MimeZo.Services.API.Client.Constants;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Runs one queued certificate deployment task end to end. It either creates a self-signed
    /// certificate on each printer or installs a root certificate, then optionally configures HTTPS
    /// and/or 802.1x, and writes per-printer and per-task status rows.
    /// </summary>
    public class SelfSignedCertificate : CertificateManagementBase
    {
        private static LogSource logSource = LogSource.CertificateManagementService;
        /// <summary>
        /// Flow: read the task row, collect eligible printers into signRequests, then process them
        /// in order while the task is not Stopped. Any false entry in signRequestSuccessFailure
        /// makes the task CompletedError. A run where every attempted printer was also marked as
        /// not needing work leaves it Pending. Anything else ends Completed.
        /// </summary>
        public void AddCertificate(int deploymentTaskID)
        {
            CertManagement certManagement = new CertManagement();
            List<CertificateManager.SignRequest> signRequests = new List<CertificateManager.SignRequest>();
            CertificateManagementDB certificateManagementDB = new CertificateManagementDB(GS.Dsn);

            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate -> Started AddCertificate for the DeploymentTaskID - {0}", deploymentTaskID), logSource);

            bool isConfigSeriesOmni = false;

            int certificateProvider = CertificateManager.GetCertificateProvider(deploymentTaskID, out isConfigSeriesOmni);

            using (IDataReader dataSourceData = certificateManagementDB.GetDeploymentTaskByID(deploymentTaskID))
            {
                // A task id with no row does nothing except log start and end. No status is
                // written.
                if (dataSourceData.Read() == true)
                {
                    int totalCount = 0;
                    
                    string signingRootCertificatePath = string.Empty;

                    CertificateManager.SignRequest signRequest = null;
                    List<int> printerIdsProcessed = new List<int>();

                    List<KeyValuePair<int, bool>> signRequestSuccessFailure = new List<KeyValuePair<int, bool>>();

                    // The deployment type chosen here drives every later branch: which request
                    // fields are filled, whether configuration runs, and which printer columns are
                    // updated.
                    CertificateDeploymentType certificateDeploymentType = CertificateManager.GetCerificateDeploymentType(Convert.ToInt32(dataSourceData["cdt_type"]));

                    var ckSelfSignedCertificateRequest = new CreateSelfSignedCertificateRequestType();

                    //Get Details of the Request
                    if (certificateDeploymentType == CertificateDeploymentType.AddRootCertificate)//if its add root certificate then the value will be read from the path, no changes required.
                    {
                       // For a root certificate only the file path is needed.
                       // ckSelfSignedCertificateRequest stays unfilled and is never used on this
                       // path.
                       signingRootCertificatePath = Path.Combine(dataSourceData["certificateFilePath"].ToString(), dataSourceData["certificateFileName"].ToString());
                    }
                    else
                    {
                        ckSelfSignedCertificateRequest.CountryCode = dataSourceData["twoLetterCountryCode"].ToString();
                        ckSelfSignedCertificateRequest.LocationName = dataSourceData["localityName"].ToString();
                        ckSelfSignedCertificateRequest.OrganizationName = dataSourceData["organization"].ToString();
                        ckSelfSignedCertificateRequest.OrganizationUnit = dataSourceData["organizationalUnit"].ToString();
                        ckSelfSignedCertificateRequest.StateName = dataSourceData["state"].ToString();
                        ckSelfSignedCertificateRequest.EmailAddress = dataSourceData["Email"].ToString();
                        ckSelfSignedCertificateRequest.DaysOfValidity = dataSourceData["DaysOfValidity"].ToString();
                        // When isAutoCN is true the common name is sent empty, so the device picks
                        // its own. Otherwise the stored CommonName is used as is.
                        ckSelfSignedCertificateRequest.CommonName = Convert.ToBoolean(dataSourceData["isAutoCN"]) ? string.Empty : dataSourceData["CommonName"].ToString();
                        // Only a stored value of 1 selects SHA-256. Any other number selects
                        // SHA-1. A non-numeric value makes Convert.ToInt16 throw FormatException,
                        // which ends the whole task.
                        ckSelfSignedCertificateRequest.HashAlgorithm = Convert.ToInt16(dataSourceData["HashAlgorithm"].ToString()) == 1 ? "sha256WithRSAEncryption" : "sha1WithRSAEncryption";
                    }
                    //Get the list of printers selected
                    using (IDataReader printerSourceData = certificateManagementDB.GetPrintersByTaskID(deploymentTaskID))
                    while (printerSourceData.Read() == true)
                    {
                        signRequest = new CertificateManager.SignRequest();
                        signRequest.TaskDetailID = Convert.ToInt32(printerSourceData["cdtd_id"]);
                        signRequest.PrinterID = Convert.ToInt32(printerSourceData["cdtd_PrinterID"]);
                        signRequest.IPAddress = Convert.ToString(printerSourceData["p_ipAddress"]);
                        signRequest.cdt_adminaccessid = Convert.ToString(printerSourceData["cdt_adminaccessid"]);
                        signRequest.DNSName = Convert.ToString(printerSourceData["p_dnsName"]);
                        signRequest.MACAddress = Convert.ToString(printerSourceData["p_macAddress"]);
                        // The 802.1x username type comes from the task row, not the printer row,
                        // so every printer in the task uses the same username format.
                        signRequest.ValidationServerUsername = Convert.ToInt32(dataSourceData["ValidationServerUsername"]);

                        string devAddress = Convert.ToString(printerSourceData["p_ipAddress"]);                          
                        int taskDetailID = Convert.ToInt32(printerSourceData["cdtd_id"]);
                      

                        CommunicationSystem communicationSystem = new CommunicationSystem();
                        communicationSystem.Address = devAddress;
                        //dont process this, if ipaddress is null or empty.
                        if (string.IsNullOrEmpty(devAddress))
                        {
                            // Each skipped printer adds a one-second pause before its status rows
                            // are written.
                            System.Threading.Thread.Sleep(1000);
                            certificateManagementDB.UpdateCertInstallationStatus(taskDetailID, "cdtd_requeststatus", Convert.ToInt32(CertRequestStatus.CommunicationFailure));
                            certificateManagementDB.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", Convert.ToInt32(CertPrinterStatus.Failure));
                            signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(CertRequestStatus.CommunicationFailure), false));
                            continue;
                        }

                        // Reachability is checked before any certificate work. An unreachable
                        // printer is recorded the same way as one with no address and is never
                        // queued.
                        if (communicationSystem.IsCommunicated == false)
                        {
                            System.Threading.Thread.Sleep(1000);
                            certificateManagementDB.UpdateCertInstallationStatus(taskDetailID, "cdtd_requeststatus", Convert.ToInt32(CertRequestStatus.CommunicationFailure));
                            certificateManagementDB.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", Convert.ToInt32(CertPrinterStatus.Failure));
                            signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(CertRequestStatus.CommunicationFailure), false));
                            continue;
                        }
                        ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - started prepare certificate request for each device for the TaskDetailID - {0} & Printer - {1} ", signRequest.TaskDetailID, signRequest.IPAddress), logSource);

                        // The network type is recomputed from the task's policy flags for every
                        // printer, although it depends only on deploymentTaskID.
                        int networkType = GetNetworkType(deploymentTaskID);

                        // Writes the current HTTPS/802.1x state of the device into the task detail
                        // audit columns before anything changes. Its return value does not affect
                        // whether the printer is queued.
                        CheckNetworkConfigForStatus(networkType, signRequest.IPAddress, signRequest.TaskDetailID, signRequest.PrinterID);
                        
                        //Access Control Update for Admin and General User (Local/Network) roles for EIP based Provider
                        if (!string.IsNullOrEmpty(signRequest.cdt_adminaccessid))
                        {
                            Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem commSystem = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                            Obrefen.CWW.Discovery.ConfigSet.SecurityService securitySvc = new Obrefen.CWW.Discovery.ConfigSet.SecurityService(Convert.ToString(signRequest.IPAddress), commSystem);
                            // Generic on/off for EIP (V2 JRE96+) based device certificate provisioning
                            SecurityManager.AdminAccessUpdateDevice(new Obrefen.CWW.CWWLib.ConfigurationSet.Security.AdminAccess(Guid.Parse(signRequest.cdt_adminaccessid), commSystem), ref securitySvc, true, false, true);
                        }

                        // if the InstallCertIn is "DevicecertificateExpireIn", then process the device which will expire in given number of days
                        if (Convert.ToInt32(dataSourceData["cdt_InstallCertIn"]) == Convert.ToInt32(InstallCertificatesIn.DevicecertificateExpireIn))
                        {
                            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - entered the condition , device certificate expired within specified days"), logSource);
                            string httpfileName = string.Empty;
                            DateTime? httpExpirydate;
                            string is8021xCertificateName = string.Empty;
                            bool Connfailfure = false;
                            DateTime? licEnd8021x;

                            var t = CertificateManager.GetNetworkConfigForStatus(networkType = Convert.ToInt32(NetworkType.HttpsPlusE8021x), signRequest.IPAddress, out httpfileName, out bool isHTTPSONOTA, out httpExpirydate, out is8021xCertificateName, out bool is804xConfigured, out licEnd8021x, out Connfailfure);

                            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - entered the condition , device certificate expired within specified days with certificateNameHTTP - {0},ExpiryDateHTTP - {1}, certificateName8021x - {2}, is8021xConfigured - {3}, ExpiryDate8021x - {4} & ConnFailure - {5} ", 
                                httpfileName.ToString(), httpExpirydate.ToString(), is8021xCertificateName.ToString(), is804xConfigured.ToString(), licEnd8021x.ToString(), Connfailfure.ToString()), logSource);
                          
                            // Expiry dates read from the device are stored on the printer row, in
                            // MM/dd/yyyy HH:mm:ss form, before the decision to queue it.
                            if (httpExpirydate.HasValue)
                            {
                                certificateManagementDB.UpdatePrinterStatus(signRequest.PrinterID, "p_HttpsCertificateExpiratrion", Convert.ToDateTime(httpExpirydate.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                            }

                            if (licEnd8021x.HasValue)
                            {
                                certificateManagementDB.UpdatePrinterStatus(signRequest.PrinterID, "p_802Dot1xCertificateExpiratrion", Convert.ToDateTime(licEnd8021x.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                            }

                            // Example: an HTTPS certificate expiring in 20 days with
                            // cdt_DeviceExpires = 30 gives 20 < 30, so the printer is queued. A
                            // date equal to DateTime.MinValue is treated as no date and never
                            // queues the printer.
                            if (certificateDeploymentType == CertificateDeploymentType.AddConfigure && httpExpirydate.HasValue && httpExpirydate.Value != DateTime.MinValue && (httpExpirydate.Value - DateTime.Now).TotalDays < Convert.ToInt32(dataSourceData["cdt_DeviceExpires"]))
                            {
                                //Process the device if certificate is expiring in given number of days
                                signRequests.Add(signRequest);
                            }
                            else
                            {
                                // A printer that does not qualify is counted in
                                // printerIdsProcessed and keeps the task at Pending. This count is
                                // later compared with totalCount to decide Pending versus
                                // Completed.
                                certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Pending, DateTime.Now);
                                printerIdsProcessed.Add(signRequest.PrinterID);
                                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - expiry date is not less than Deviceertificate expires in for the Printer - {0} and NetworkType - Https", signRequest.IPAddress), logSource);
                            }
                            // The three checks here are independent and each has its own else. For
                            // a single deployment type, one check can queue the printer while
                            // another adds it to printerIdsProcessed in the same pass.
                            if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x && licEnd8021x.HasValue && licEnd8021x.Value != DateTime.MinValue && (licEnd8021x.Value - DateTime.Now).TotalDays < Convert.ToInt32(dataSourceData["cdt_DeviceExpires"]))
                            {
                                //Process the device if certificate is expiring in given number of days
                                signRequests.Add(signRequest);
                            }
                            else
                            {
                                certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Pending, DateTime.Now);
                                printerIdsProcessed.Add(signRequest.PrinterID);
                                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - expiry date is not less than Device Certificate expires in for the Printer - {0} and NetworkType - 802", signRequest.IPAddress), logSource);
                            }
                            // For HTTPS plus 802.1x, it is enough that either certificate is
                            // within the expiry window for the printer to be queued once.
                            if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                            {
                                //check the certificate if they are expiring
                                if ((httpExpirydate.HasValue && httpExpirydate.Value != DateTime.MinValue && (httpExpirydate.Value - DateTime.Now).TotalDays < Convert.ToInt32(dataSourceData["cdt_DeviceExpires"])) || 
                                    (licEnd8021x.HasValue && licEnd8021x.Value != DateTime.MinValue && (licEnd8021x.Value - DateTime.Now).TotalDays < Convert.ToInt32(dataSourceData["cdt_DeviceExpires"])))
                                {
                                    //Process the device if certificate is expiring in given number of days
                                    signRequests.Add(signRequest);
                                }
                                else
                                {
                                    certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Pending, DateTime.Now);
                                    printerIdsProcessed.Add(signRequest.PrinterID);
                                    ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - expiry date is not less than Device Certificate expires in for the Printer - {0} and NetworkType - HTTPS802", signRequest.IPAddress), logSource);
                                }
                            }
                            else
                            {
                                certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Pending, DateTime.Now);
                                printerIdsProcessed.Add(signRequest.PrinterID);
                                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - Updated the deployment status to Pending for the Printer - {0}", signRequest.IPAddress), logSource);
                            }
                        }
                        // if the InstallCertIn is "DevicecertificateExpireIn"(Range), then process the device which will expire in given number of days
                        else if (Convert.ToInt32(dataSourceData["cdt_InstallCertIn"]) == Convert.ToInt32(InstallCertificatesIn.DevicecertificateExpireIn) && certificateDeploymentType == CertificateDeploymentType.AddCertificate)
                        {
                            printerIdsProcessed.Add(signRequest.PrinterID);
                        }
                        // if the InstallCertIn is "AllDevices", then process all the printers which we got as part of signRequests list
                        else if (Convert.ToInt32(dataSourceData["cdt_InstallCertIn"]) == Convert.ToInt32(InstallCertificatesIn.AllDevices))
                        {
                            signRequests.Add(signRequest);
                        }

                    }
                    if (signRequests != null)
                    {
                        ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - Starting to Process Certificate Request Queue for {0} Printers ", signRequests.Count.ToString()), logSource);
                        // Printers are processed one at a time, in the order the printer query
                        // returned them.
                        foreach (var currentSignRequest in signRequests)
                        {
                            // The task status is re-read before each printer so a Stop request
                            // takes effect between printers. Once Stopped, the remaining printers
                            // are not attempted and get no new status rows from this loop.
                            if (certificateManagementDB.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                            { 
                                // totalCount counts only printers actually attempted, not the ones
                                // skipped earlier. It is compared with printerIdsProcessed.Count
                                // at the end.
                                totalCount++;
                                bool setCertificateConfigurationResult = false;

                                if (certificateDeploymentType == CertificateDeploymentType.AddRootCertificate)
                                {
                                    // The root certificate install path writes no per-printer
                                    // status here and runs no configuration step. Only its result
                                    // flag is recorded below.
                                    CertificateManager.InstallRootCertificate(deploymentTaskID, currentSignRequest.TaskDetailID, signingRootCertificatePath, currentSignRequest.IPAddress, out setCertificateConfigurationResult);
                                }
                                else
                                {
                                    //For create CSR COR/certificate only, instead of Creating the certificate with application , application calls EIP to create New Certificate with Device. 
                                    //Ref: AIO Digital Certification Self-signed Requirement 2.1.2 document.

                                    var result = certManagement.CreateSelfSignedCertificate(ckSelfSignedCertificateRequest, currentSignRequest.IPAddress, out setCertificateConfigurationResult);

                                    ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - Completed CreateSelfSignedCertificate for the Printer - {0}", currentSignRequest.IPAddress), logSource);

                                    SetCertificateInstallationStatus(certificateDeploymentType, currentSignRequest.TaskDetailID, currentSignRequest.PrinterID, setCertificateConfigurationResult);

                                    ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - Completed SetCertificateInstallationStatus for the Printer - {0} with IsSucceeded - {1} ", currentSignRequest.IPAddress, setCertificateConfigurationResult), logSource);

                                    if (!setCertificateConfigurationResult)
                                    {
                                        // A failed creation skips configuration for this printer.
                                        // The false entry forces the task to CompletedError.
                                        signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), setCertificateConfigurationResult));
                                        continue;
                                    }
                                    
                                    if (certificateDeploymentType == CertificateDeploymentType.AddConfigure || certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x || certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                                    {
                                        bool configurationStatusHTTP = false;
                                        bool configurationStatus8021x = false;
                                        string certificateName;
                                        // The file type passed when looking up the created
                                        // certificate name depends on the printer model: "Device"
                                        // for Versalink, "Default" otherwise.
                                        string fileType = CertificateManager.IsVersalink(currentSignRequest.PrinterID) ? "Device" : "Default";

                                        //get the certificate name created.
                                        certificateName = certManagement.GetSelfSignedCerrtificateName(currentSignRequest.IPAddress, fileType);
                                        // If the device returns no name, a fixed default
                                        // certificate name is used for configuration.
                                        certificateName = string.IsNullOrWhiteSpace(certificateName) ? "Obrefen Default Device Certificate" : certificateName;

                                        ConfigureDeviceWithNewCertificate(currentSignRequest, certificateName, certificateDeploymentType, out configurationStatusHTTP, out configurationStatus8021x);
                                        ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate - Completed to Process Certificate Request QueueConfigureDeviceWithNewCertificate for the Printer - {0}", currentSignRequest.IPAddress), logSource);
                                        // For each configure type, the status methods write the
                                        // outcome before the check, so failure rows exist even
                                        // when the loop moves on to the next printer.
                                        if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                                        {
                                            SetHTTPSConfigurationStatus(currentSignRequest.TaskDetailID, currentSignRequest.PrinterID, currentSignRequest.IPAddress, configurationStatusHTTP);
                                            if (!configurationStatusHTTP)
                                            {
                                                signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), configurationStatusHTTP));
                                                continue;
                                            }
                                        }
                                        else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                                        {
                                            Set8021xConfigurationStatus(currentSignRequest.TaskDetailID, currentSignRequest.PrinterID, currentSignRequest.IPAddress, configurationStatus8021x);
                                            if (!configurationStatus8021x)
                                            {
                                                signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), configurationStatus8021x));
                                                continue;
                                            }
                                        }
                                        else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                                        {
                                            SetHTTPSConfigurationStatus(currentSignRequest.TaskDetailID, currentSignRequest.PrinterID, currentSignRequest.IPAddress, configurationStatusHTTP);
                                            Set8021xConfigurationStatus(currentSignRequest.TaskDetailID, currentSignRequest.PrinterID, currentSignRequest.IPAddress, configurationStatus8021x);
                                            // Both HTTPS and 802.1x must succeed. The printer
                                            // status is forced to Failure after the two status
                                            // calls because a success in either call would
                                            // otherwise leave Success in cdtd_printerstatus.
                                            if (!configurationStatusHTTP || !configurationStatus8021x)
                                            {
                                                certificateManagementDB.UpdateCertInstallationStatus(currentSignRequest.TaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Failure);
                                                signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), (configurationStatusHTTP & configurationStatus8021x)));
                                                continue;
                                            }
                                        }
                                    }
                                }
                                // Reached only when creation or root install and any required
                                // configuration all succeeded, or when root install returned
                                // false, which is recorded here as CompletedError.
                                signRequestSuccessFailure.Add(new KeyValuePair<int, bool>(setCertificateConfigurationResult ? Convert.ToInt32(DeploymentTaskStatus.Completed) : Convert.ToInt32(DeploymentTaskStatus.CompletedError), setCertificateConfigurationResult));
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // One false entry from any printer, whether skipped, failed creation or failed
                    // configuration, makes the task CompletedError, even if the task was Stopped.
                    if (signRequestSuccessFailure.Any(p => !p.Value))
                    {
                        if (certificateManagementDB.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                        {
                            certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CompletedError, DateTime.Now);
                        }
                        else
                        {
                            certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CompletedError, DateTime.Now);
                        }
                    }
                    else
                    {
                        // Example: 2 printers attempted and 2 marked not needing work gives
                        // Pending. 2 attempted and 1 marked gives Completed. With no printer
                        // attempted, totalCount is 0 and the task ends Completed.
                        if (totalCount != 0 && totalCount == printerIdsProcessed.Count)
                            certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Pending, DateTime.Now);
                        else
                            certificateManagementDB.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Completed, DateTime.Now);
                    }
                }
            }
            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> AddCertificate -> Completed AddCertificate for the DeploymentTaskID - {0}", deploymentTaskID), logSource);
        }

        /// <summary>
        /// Writes the creation result to the task detail row. It also writes the last-operation
        /// columns on the printer row, but only for the configure types. Plain certificate creation
        /// touches only the detail row.
        /// </summary>
        private void SetCertificateInstallationStatus(CertificateDeploymentType certificateDeploymentType, int deploymenttaskDetailID, int printerID, bool IsInstallationSucceeded)
        {
            CertificateManagementDB certificateManagementDB = new CertificateManagementDB(Dsn);
            if (IsInstallationSucceeded)
            {
                certificateManagementDB.UpdateCertInstallationStatus(deploymenttaskDetailID, "cdtd_Installstatus", (int)CertInstallationStatus.RequestCreated);
                certificateManagementDB.UpdateCertInstallationStatus(deploymenttaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Success);
                // HTTPS-only uses the HTTPS last-operation column, 802.1x-only uses the 802.1x
                // column, and the combined type updates both.
                if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestCreated));
                }
                else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestCreated));
                }
                else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestCreated));
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestCreated));
                }
            }
            else
            {
                certificateManagementDB.UpdateCertInstallationStatus(deploymenttaskDetailID, "cdtd_Installstatus", (int)CertInstallationStatus.RequestFailed);
                certificateManagementDB.UpdateCertInstallationStatus(deploymenttaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Failure);
                if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestFailed));
                }
                else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestFailed));
                }
                else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestFailed));
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertInstallationStatus.RequestFailed));
                }
            }
        }

        /// <summary>
        /// Points the device's HTTPS and/or 802.1x settings at the certificate named fileName. Both
        /// out flags start false, so a type that matches no branch reports both as not configured.
        /// </summary>
        private void ConfigureDeviceWithNewCertificate(CertificateManager.SignRequest signRequest, string fileName, CertificateDeploymentType certificateDeploymentType, out bool configurationStatusHTTP, out bool configurationStatus8021x)
        {
            configurationStatusHTTP = false;
            configurationStatus8021x = false;
            int networkType = (int)NetworkType.Default;
            CertManagement cm = new CertManagement();

            string userName = string.Empty;
            string pwd = string.Empty;
            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> ConfigureDeviceWithNewCertificate - Started for the Printer - {0} ", signRequest.IPAddress), logSource);

            if (certificateDeploymentType == CertificateDeploymentType.AddConfigure)
            {
                // HTTPS configuration is called with an empty username and password.
                configurationStatusHTTP = cm.ConfigureCert(signRequest.IPAddress, fileName, Convert.ToInt32(NetworkType.Https), userName, pwd);
                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> ConfigureDeviceWithNewCertificate - Completed for the Printer - {0} with Https", signRequest.IPAddress), logSource);
            }
            else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfig8021x)
            {
                userName = Get8021xUsername(signRequest.ValidationServerUsername, signRequest.DNSName, signRequest.MACAddress);

                configurationStatus8021x = cm.ConfigureCert(signRequest.IPAddress, fileName, Convert.ToInt32(NetworkType.HttpsPlusE8021x), userName, pwd);

                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> ConfigureDeviceWithNewCertificate - Completed for the Printer - {0} with 8021x", signRequest.IPAddress), logSource);
            }
            else if (certificateDeploymentType == CertificateDeploymentType.AddCertConfigureHTTPS8021x)
            {
                // For the combined type HTTPS is configured first with an empty username. The
                // 802.1x username is built only afterwards, so the HTTPS call never receives it.
                configurationStatusHTTP = cm.ConfigureCert(signRequest.IPAddress, fileName, Convert.ToInt32(NetworkType.Https), userName, pwd);

                userName = Get8021xUsername(signRequest.ValidationServerUsername, signRequest.DNSName, signRequest.MACAddress);

                configurationStatus8021x = cm.ConfigureCert(signRequest.IPAddress, fileName, Convert.ToInt32(NetworkType.HttpsPlusE8021x), userName, pwd);
                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> ConfigureDeviceWithNewCertificate - Completed for the Printer - {0} with Https8021x", signRequest.IPAddress), logSource);
            }
        }

        /// <summary>
        /// Builds the 802.1x identity from the DNS name, falling back to the MAC address when the
        /// DNS name is blank. Example for "prn01.corp.example": HostHostName gives "host/prn01",
        /// HostHostNameDomainName gives "host/prn01.corp.example", HostHostNameLocal gives
        /// "host/prn01.local". A type value outside these three returns an empty string.
        /// </summary>
        private string Get8021xUsername(int xUserNameType, string dnsName, string macAddress)
        {
            string userName = string.Empty;

            // dnsName must not be null because Trim is called on it directly. An empty or
            // all-space value switches to macAddress.
            string hostName = dnsName.Trim() == string.Empty ? macAddress : dnsName.Trim();

            if (xUserNameType == Convert.ToInt32(ValidationServerUsernameTypes.HostHostName))
            {
                // Split('.')[0] keeps everything before the first dot. A name with no dot, such as
                // a MAC address, is kept whole.
                userName = "host/" + hostName.Split('.')[0];
            }
            else if (xUserNameType == Convert.ToInt32(ValidationServerUsernameTypes.HostHostNameDomainName))
            {
                userName = "host/" + hostName;
            }
            else if (xUserNameType == Convert.ToInt32(ValidationServerUsernameTypes.HostHostNameLocal))
            {
                userName = "host/" + hostName.Split('.')[0] + ".local";
            }

            return userName;
        }

        //This method Sets the Https Configuration results based on the configurationStatus
        private void SetHTTPSConfigurationStatus(int TaskDetailID, int printerID, string deviceAddress, bool isHTTPSConfigured)
        {
            bool isHTTPSONOTA = false, is8021xConfigured = false, connFailure = false;
            DateTime? certificateExpirationDateHTTP = null;
            DateTime? certificateExpirationDate8021x = null;
            CertManagement cm = new CertManagement();
            CertificateManagementDB certificateManagementDB = new CertificateManagementDB(GS.Dsn);
            string certificateNameHTTP = string.Empty, certificateName8021x = string.Empty;
            if (isHTTPSConfigured)
            {
                //Updating the task status in database as Installed if configudationStatus is true
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Success);
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_Configurestatus", (int)CertConfigurationStatus.Installed);

                CertificateManager.GetNetworkConfigForStatus(Convert.ToInt32(NetworkType.Https), deviceAddress, out certificateNameHTTP, out isHTTPSONOTA, out certificateExpirationDateHTTP, out certificateName8021x, out is8021xConfigured, out certificateExpirationDate8021x, out connFailure);

                certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertConfigurationStatus.Installed));
                // Printer-row flag: "1" means HTTPS is on, "2" means it is not. A failed
                // configuration always writes "2".
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_HttpsConfigured", isHTTPSONOTA ? "1" : "2");
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_HttpCertificateName", certificateNameHTTP);
                if (certificateExpirationDateHTTP.HasValue)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_HttpsCertificateExpiratrion", Convert.ToDateTime(certificateExpirationDateHTTP.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                }

                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> SetHTTPSConfigurationStatus - Completed Configuration for the Printer - {0} with Https", deviceAddress), logSource);
            }
            else
            {
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Failure);
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_Configurestatus", (int)CertConfigurationStatus.ConfigurationFailed);
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_LastCertificateOperation", Convert.ToString((int)CertConfigurationStatus.ConfigurationFailed));
                // On failure the certificate name and expiry columns are left as they were. Only
                // the status and configured flag change.
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_HttpsConfigured", "2");

                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> SetHTTPSConfigurationStatus - FAILED Configuration for the Printer - {0} with Https", deviceAddress), logSource);
            }
        }
        //This method Sets the 802.1x Configuration results based on the configurationStatus
        private static void Set8021xConfigurationStatus(int TaskDetailID, int printerID, string deviceAddress, bool is802Dot1xConfigured)
        {
            bool isHTTPSONOTA = false, is8021xConfigured = false, connFailure = false;
            DateTime? certificateExpirationDateHTTP = null;
            DateTime? certificateExpirationDate8021x = null;
            CertManagement cm = new CertManagement();
            CertificateManagementDB certificateManagementDB = new CertificateManagementDB(GS.Dsn);
            string certificateNameHTTP = string.Empty, certificateName8021x = string.Empty;
            if (is802Dot1xConfigured)
            {

                //Updating the task status in database as Installed if configudationStatus is true
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Success);
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_Configure8021xstatus", (int)CertConfigurationStatus.Configured);

                CertificateManager.GetNetworkConfigForStatus(Convert.ToInt32(NetworkType.HttpsPlusE8021x), deviceAddress, out certificateNameHTTP, out isHTTPSONOTA, out certificateExpirationDateHTTP, out certificateName8021x, out is8021xConfigured, out certificateExpirationDate8021x, out connFailure);

                // The printer last-operation column gets CertConfigurationStatus.Installed, while
                // the detail row above gets CertConfigurationStatus.Configured.
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertConfigurationStatus.Installed));
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_802Dot1xConfigured", is8021xConfigured ? "1" : "2");
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_802Dot1xCertificateName", certificateName8021x);
                if (certificateExpirationDate8021x.HasValue)
                {
                    certificateManagementDB.UpdatePrinterStatus(printerID, "p_802Dot1xCertificateExpiratrion", Convert.ToDateTime(certificateExpirationDate8021x.ToString()).ToString("MM/dd/yyyy HH:mm:ss"));
                }

                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> SetHTTPSConfigurationStatus - Completed Configuration for the Printer - {0} with 8021x", deviceAddress), logSource);
            }
            else
            {
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_printerstatus", (int)CertPrinterStatus.Failure);
                certificateManagementDB.UpdateCertInstallationStatus(TaskDetailID, "cdtd_Configure8021xstatus", (int)CertConfigurationStatus.ConfigureFailed);
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_Last802Dot1xCertificateOperation", Convert.ToString((int)CertConfigurationStatus.ConfigurationFailed));
                certificateManagementDB.UpdatePrinterStatus(printerID, "p_802Dot1xConfigured", "2");

                ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("SelfSignedCertificate -> SetHTTPSConfigurationStatus - FAILED Configuration for the Printer - {0} with 8021x", deviceAddress), logSource);
            }
        }

        /// <summary>
        /// Builds the network type flags from the task's combined policy value. Bit 4096 adds Https
        /// and bit 8192 adds E8021x. Example: 12288 sets both, 0 leaves Default.
        /// </summary>
        private int GetNetworkType(int taskID)
        {
            NetworkType networkType = NetworkType.Default;
            CertificateManagementDB certificateManagementDB = new CertificateManagementDB(this.Dsn);
            int deploymenttaskDetails = certificateManagementDB.GetCertificatePolicyTypeCombainedValue(taskID);
            if ((deploymenttaskDetails & 4096) != 0)
                networkType |= NetworkType.Https;
            if ((deploymenttaskDetails & 8192) != 0)
                networkType |= NetworkType.E8021x;
            return (int)networkType;
        }

        /// <summary>
        /// Records the device's current HTTPS and 802.1x state in the task detail audit columns. It
        /// returns the lookup status and writes nothing to the audit columns when the lookup fails.
        /// </summary>
        private static bool CheckNetworkConfigForStatus(int networkType, string Address, int taskDetailID, int printerID)
        {

            string Httpfilename = string.Empty;
            bool IsHTTPSONOTA = false, Is802Dot1xConfigured = false;
            DateTime? HTTPExpiryDate = null;
            DateTime? fileDate8021x = null;
            string _8021xCertificateName = string.Empty;
            bool status = false, Connfailfure = false;
            CertificateManagementDB dbs = new CertificateManagementDB(GS.Dsn);

            status = CertificateManager.GetNetworkConfigForStatus(networkType, Address, out Httpfilename, out IsHTTPSONOTA, out HTTPExpiryDate, out _8021xCertificateName, out Is802Dot1xConfigured, out fileDate8021x,out Connfailfure);

            // A connection failure is stored as -15 in cdtd_ConnFailure independently of the
            // status check below, so it is recorded even when status is false.
            if (Connfailfure)  //true only if connection fails to device
                dbs.UpdateCertInstallationStatus(taskDetailID, "cdtd_ConnFailure", -15);
            if (status)
            {
                // Only an exact match writes audit columns. A networkType equal to Default, or to
                // any other combination, writes nothing.
                if (networkType == Convert.ToInt32(NetworkType.Https))
                {
                    dbs.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_HttpsConfigured", IsHTTPSONOTA ? "1" : "2");

                }
                else if (networkType == Convert.ToInt32(NetworkType.E8021x))
                    dbs.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_802Dot1xConfigured", Is802Dot1xConfigured ? "1" : "2");
                else if (networkType == Convert.ToInt32(NetworkType.HttpsPlusE8021x))
                {
                    dbs.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_HttpsConfigured", IsHTTPSONOTA ? "1" : "2");
                    dbs.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_802Dot1xConfigured", Is802Dot1xConfigured ? "1" : "2");
                }
            }

            return status;
        }
    }
}
