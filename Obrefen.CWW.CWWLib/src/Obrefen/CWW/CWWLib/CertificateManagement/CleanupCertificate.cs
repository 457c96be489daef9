using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.Security;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Removes expired or soon-to-expire certificates from each printer of a cleanup task and
    /// records per-printer counts and statuses.
    /// </summary>
    public class CleanupCertificate : CertificateManagementBase
    {
        #region Constructors

        public CleanupCertificate()
            : base()
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Walks the task's printers in order and stops at the first printer found after the task
        /// has been set to Stopped; printers already handled keep their recorded results.
        /// </summary>
        public void Cleanup(int deploymentTaskID)
        {
            int totalDevice = 0;

            var printerResults = new List<KeyValuePair<int, bool>>();
            var deviceDB = new DeviceDB(GS.Dsn);
            var certManagement = new CertManagement();
            bool status1;
            var db = new CertificateManagementDB(GS.Dsn);
            using (var dr = db.GetDeploymentTaskByID(deploymentTaskID))
            {
                if (dr.Read())
                {
                    var printers = db.GetPrintersByTaskID(deploymentTaskID);
                    // installCertIn 1 selects already-expired certificates; 2 selects those
                    // expiring within cdt_DeviceExpires days. Any other value selects nothing, so
                    // the printer is recorded as cleaned with zero counts.
                    var installCertIn = Convert.ToInt32(dr["cdt_InstallCertIn"]);
                    var certificateExpires = Convert.ToInt32(dr["cdt_DeviceExpires"]);
                    // A CleanUpCertType of 0 is treated as 1, which means all certificate types;
                    // other values filter by the CertificateTypes name.
                    var cleanupCertType = Convert.ToInt32(dr["CleanUpCertType"]);
                    using (printers)
                    while (printers.Read())
                    {
                        var noOfCertificatesDetected = 0;
                        var noOfCertificatesCleanedScussfully = 0;
                        var noOfCertificatesCleanedFailed = 0;
                        var CTCertificateInfoTypes = new List<CTCertificateInfoType>();
                        if (db.GetTaskStatus(deploymentTaskID) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                        {
                            totalDevice++;
                            var printerIPAddress = Convert.ToString(printers["p_ipAddress"]);
                            int printerID = Convert.ToInt32(printers["cdtd_PrinterID"]);
                            int taskDetailID = Convert.ToInt32(printers["cdtd_id"]);
                            string address = deviceDB.getDeviceIPAddressByPrinterID(printerID);
                            bool cleanupFailedStatus = false;
                            CommunicationSystem commSys = new CommunicationSystem();
                            commSys.Address = address;
                            // A missing address and failed communication are recorded the same
                            // way, and each counts as a failure in printerResults.
                            if (String.IsNullOrEmpty(address))
                            {
                                Thread.Sleep(1000);
                                db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.COMMUNICATIONFAILURE);
                                db.UpdateCertInstallationStatus(taskDetailID, "cdtd_requeststatus", (int)AuditStatus.CERTIFICATECLEANUPFAILURE);
                                printerResults.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), false));
                            }
                            else if (!commSys.IsCommunicated)
                            {
                                Thread.Sleep(1000);
                                db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.COMMUNICATIONFAILURE);
                                db.UpdateCertInstallationStatus(taskDetailID, "cdtd_requeststatus", (int)AuditStatus.CERTIFICATECLEANUPFAILURE);
                                printerResults.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), false));
                            }
                            else
                            {
                                // The flag that comes back true here means listing the
                                // certificates failed, and it is recorded as a communication
                                // failure.
                                var CTCertificates = certManagement.ListAllCertificates(printerIPAddress, out cleanupFailedStatus);
                                if (cleanupFailedStatus)
                                {
                                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.COMMUNICATIONFAILURE);
                                    db.UpdateCertInstallationStatus(taskDetailID, "cdtd_requeststatus", (int)AuditStatus.CERTIFICATECLEANUPFAILURE);
                                    printerResults.Add(new KeyValuePair<int, bool>(Convert.ToInt32(DeploymentTaskStatus.CompletedError), false));

                                }
                                else
                                {
                                    if (CTCertificates != null && CTCertificates.Count > 0)
                                    {
                                        // For example, a CleanUpCertType of 0 becomes evalVal 1,
                                        // and certType is then not used for filtering.
                                        int evalVal = cleanupCertType == 0 ? 1 : cleanupCertType;
                                        string certType = Enum.GetName(typeof(CertificateTypes), evalVal);
                                        if (installCertIn == 1)
                                        {
                                            if (evalVal == 1)
                                            {
                                                // Dates are parsed with an optional trailing Z, but
                                                // the result is compared against local DateTime.Now
                                                // without converting; a date that does not match the
                                                // format is not selected.
                                                CTCertificateInfoTypes = CTCertificates.Where(p =>
                                                    !(String.IsNullOrWhiteSpace(p.ExpirationDate))
                                                    && ExpiresBefore(p.ExpirationDate, DateTime.Now)).ToList();
                                            }
                                            else
                                            {
                                                CTCertificateInfoTypes = CTCertificates.Where(p =>
                                                    !(String.IsNullOrWhiteSpace(p.ExpirationDate))
                                                    && ExpiresBefore(p.ExpirationDate, DateTime.Now)
                                                    && p.Type.Equals(certType)).ToList();
                                            }

                                        }
                                        else if (installCertIn == 2)
                                        {
                                            if (evalVal == 1)
                                            {
                                                // For example, with certificateExpires 30, a
                                                // certificate expiring in 29 days is selected and
                                                // one expiring in 31 days is not.
                                                CTCertificateInfoTypes = CTCertificates.Where(p =>
 !(String.IsNullOrWhiteSpace(p.ExpirationDate))
 && ExpiresBefore(p.ExpirationDate, DateTime.Now.AddDays(certificateExpires))).ToList();
                                            }
                                            else
                                            {
                                                CTCertificateInfoTypes = CTCertificates.Where(p =>
 !(String.IsNullOrWhiteSpace(p.ExpirationDate))
 && ExpiresBefore(p.ExpirationDate, DateTime.Now.AddDays(certificateExpires))
 && p.Type.Equals(certType)).ToList();
                                            }
                                        }

                                        if (CTCertificateInfoTypes != null && CTCertificateInfoTypes.Count > 0)
                                        {
                                            noOfCertificatesDetected = CTCertificateInfoTypes.Count;
                                            foreach (var certificate in CTCertificateInfoTypes)
                                            {
                                                // Versalink devices take only the friendly name;
                                                // other models also take the certificate validity.
                                                if (CertificateManager.IsVersalink(printerID))
                                                {
                                                    certManagement.RemoveCertificate(printerIPAddress, certificate.FriendlyName, out status1);
                                                }
                                                else
                                                {
                                                    certManagement.RemoveCertificate(printerIPAddress, certificate.FriendlyName, certificate.Validity, out status1);
                                                }


                                                // Each removal is counted separately, and failures
                                                // do not change the printer's status, which is still
                                                // set to cleanup successful.
                                                if (status1)
                                                {
                                                    noOfCertificatesCleanedScussfully++;
                                                }
                                                else noOfCertificatesCleanedFailed++;
                                            }
                                            // The three audit counts are written on every listed
                                            // path, so a printer with nothing to remove shows
                                            // zeros rather than empty values.
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_ExpiredCertificates", noOfCertificatesDetected.ToString());
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupScucceeded", noOfCertificatesCleanedScussfully.ToString());
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupFailed", noOfCertificatesCleanedFailed.ToString());
                                            db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.CERTIFICATECLEANUPSUCCESSFUL);
                                        }
                                        else
                                        {
                                            db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.CERTIFICATECLEANUPSUCCESSFUL);
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_ExpiredCertificates", noOfCertificatesDetected.ToString());
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupScucceeded", noOfCertificatesCleanedScussfully.ToString());
                                            db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupFailed", noOfCertificatesCleanedFailed.ToString());
                                        }
                                    }
                                    else
                                    {
                                        db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_ExpiredCertificates", noOfCertificatesDetected.ToString());
                                        db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupScucceeded", noOfCertificatesCleanedScussfully.ToString());
                                        db.CertificateUpdateStatusAuditDetails(taskDetailID, "cdtd_CleanupFailed", noOfCertificatesCleanedFailed.ToString());
                                        db.UpdateCertInstallationStatus(taskDetailID, "cdtd_printerstatus", (int)AuditStatus.CERTIFICATECLEANUPSUCCESSFUL);
                                    }
                                }
                            }
                        }
                        else break;
                    }
                }
            }

            // A stopped task keeps its Stopped status; only the end time is written.
            if (db.GetTaskStatus(deploymentTaskID) == Convert.ToInt32(DeploymentTaskStatus.Stopped))
            {
                db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Stopped, DateTime.Now);
            }
            // Only communication or listing failures add entries, so a printer whose removals all
            // failed still counts toward Completed.
            else if (printerResults.Any(p => p.Value == false))
            {
                db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.CompletedError, DateTime.Now);
            }
            else
                db.UpdateProgress(deploymentTaskID, (int)DeploymentTaskStatus.Completed, DateTime.Now);
        }

        private static bool ExpiresBefore(string expirationDate, DateTime limit)
        {
            DateTime expires;
            return DateTime.TryParseExact(expirationDate, expirationDate.IndexOf("Z") != -1 ? "yyyyMMddHHmmssZ" : "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out expires) && expires < limit;
        }

        #endregion
    }
}
