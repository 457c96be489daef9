using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Net;

using Obrefen.Scheduler;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data;
using System.Windows;
using MimeZo.Services.API.Client.Constants;
using Obrefen.CWW.DiscoveryDb.Entities;
using MimeZo.Services.API.Client;
using LogSource = MimeZo.Services.API.Client.Constants.LogSource;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Scheduler event delegated by XLMScheduler for adding certificate to printer(s).
    /// </summary>
    public class SchedCertDeploymentTask : SchedulerEvent
    {
        #region Fields
        private LogSource logSource = LogSource.CWW;
        #endregion

        #region Constructors
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public SchedCertDeploymentTask() : base(false) { WakeUpEvent += new wakeUpDelegate(SchedCertDeploymentTask_WakeUpEvent); }
        /// <summary>
        /// Constructor for Global Settings.
        /// </summary>
        public SchedCertDeploymentTask(GlobalSettings GS) : base(GS, false) { WakeUpEvent += new wakeUpDelegate(SchedCertDeploymentTask_WakeUpEvent); }
        /// <summary>
        /// Constructor for Global Settings and apply certificate task id.
        /// </summary>
        public SchedCertDeploymentTask(GlobalSettings GS, int taskID) : base(GS, "SchedCertDeploymentTask_WakeUpEvent-" + taskID.ToString(), false) { WakeUpEvent += new wakeUpDelegate(SchedCertDeploymentTask_WakeUpEvent); }
        #endregion

        /// <summary>
        /// Adds apply certificate task to the queue
        /// </summary>
        public int AddToCertificateTaskQueue(int taskId, DateTime nextScheduledTime, int runInterval)
        {
            try
            {
                if (taskId > 0)
                {
                    // The scheduler entry is identified by this name.
                    // UpdateApplyCertTaskEventStatus later finds its last run by EventName, so
                    // both must keep the same format.
                    EventName = "AddCertificate-" + taskId.ToString();
                    ClassName = "CertificateManagement.SchedCertDeploymentTask";
                    // The task id is stored as text and returned as strParam to the wake-up
                    // handler, which parses it back with int.Parse.
                    Param = taskId.ToString();
                    Disabled = false;
                    NextScheduledTime = nextScheduledTime;
                    // An interval of 0 means a single run. Any other value repeats every
                    // runInterval days, and Interval is left untouched for one-off runs.
                    IntervalType = runInterval == 0 ? IntervalEnum.once : IntervalEnum.days;
                    IncludeInSummary = false;
                    if (runInterval != 0)
                    {
                        Interval = runInterval;
                    }
                    
                    // A failed save is turned into InvalidOperationException, so that it reaches
                    // the same catch and returns -1.
                    if (!Save())
                    {
                        throw new InvalidOperationException();
                    }
                }
                // A taskId of 0 or less saves nothing and is returned unchanged, so callers cannot
                // read it as a failure the way they can -1.
                return taskId;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedCertDeploymentTask.AddToCertificateTaskQueue failed", sqlEx);
                return -1;
            }
            catch (InvalidOperationException InvOpEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedCertDeploymentTask.AddToCertificateTaskQueue failed", InvOpEx);
                return -1;
            }
        }

        /// <summary>
        /// Event to be called for scheduled add/delete certificate
        /// </summary>
        private void SchedCertDeploymentTask_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
        
            // Feature license check            
            if (AppFeatureBasedLicensing.GetLicensedCertProvider() > 0)
            {
                VerboseLogger.logVerboseInfo(string.Format("********************************************************************************************"), logSource);
                VerboseLogger.logVerboseInfo(string.Format("SchedCertDeploymentTask -> WakeUpEvent -> Started SchedCertDeploymentTask_WakeUpEvent"), logSource);
                CommunicationSystem commSys = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                // strParam is the task id that AddToCertificateTaskQueue stored in Param.
                // int.Parse throws on bad text outside the try below.
                int taskId = int.Parse(strParam);

                CertificateManagementDB dbMgmt = new CertificateManagementDB(Dsn);

                CertificateManagementAuditReport certificateAuditReporting = null;

                // A stopped task does nothing at all: it records no status update and sends no
                // email.
                if (dbMgmt.GetTaskStatus(taskId) != Convert.ToInt32(DeploymentTaskStatus.Stopped))
                {
                    try
                    {
                        bool isPolicyEnabled;

                        // This is to get the certificate parameters
                        CertPolicyType rapType = GetCertificatePolicyType(taskId, out isPolicyEnabled);
                        // When the policy is disabled, no work is done and no mail is sent, but
                        // the run is still recorded as completed below.
                        if (isPolicyEnabled)
                        {
                            dbMgmt.UpdateProgress(taskId, StageType.SetupCertificatePolicy.GetHashCode(), DateTime.Now);

                            //Add Certificate
                            if (rapType == CertPolicyType.AddCertificate)
                            {
                                bool isPrimaryProviderCaServer;
                                int providerType = CertificateManager.GetCertificateProvider(taskId, out isPrimaryProviderCaServer);

                                // Enrolment runs only when the primary provider is a CA server.
                                // Otherwise the task is just marked as having ended its setup
                                // stage.
                                if (isPrimaryProviderCaServer)
                                {
                                    CertificateManager.AddCertificate(taskId, providerType);
                                }
                                else
                                {
                                    dbMgmt.UpdateProgress(taskId, StageType.SetupCertificatePolicyEnded.GetHashCode(), DateTime.Now);
                                }
                            }
                            //Certificate Status Audit
                            else if (rapType == CertPolicyType.CerrtificateStatusAudit)
                            {
                                CertificateManager.CerrtificateStatusAudit(taskId, GetNetworkType(taskId), rapType);
                            }
                            // Cleanup Certificate
                            else if (rapType == CertPolicyType.CleanupCertificate)
                            { 
                                // This is to cleanup certificate pending at the device.
                                CleanupCertificate cleanupObj = new CleanupCertificate();
                                cleanupObj.Cleanup(taskId);
                            }

                            //Certificate Status Audit & Add Certificate
                            else if (rapType == CertPolicyType.CertificateStatusAuditAndAddCertificate)
                            {
                                // First Certificate Status Audit
                                CertificateManager.CerrtificateStatusAudit(taskId, GetNetworkType(taskId), rapType);

                                // Second Add Certificate
                                bool isPrimaryProviderCaServer;
                                int providerType = CertificateManager.GetCertificateProvider(taskId, out isPrimaryProviderCaServer);

                                if (isPrimaryProviderCaServer)
                                {
                                    CertificateManager.AddCertificate(taskId, providerType);
                                }
                                else
                                {
                                    dbMgmt.UpdateProgress(taskId, StageType.SetupCertificatePolicyEnded.GetHashCode(), DateTime.Now);
                                }
                            }

                            // The report is built only after the selected action has finished, so
                            // it includes that run's results.
                            if (EmailNotificationEnabled(taskId))
                            {
                                int filter = (int)(ReportFilter.StatusAll | ReportFilter.ResultsAll | ReportFilter.GroupByResult);
                                certificateAuditReporting = new CertificateManagementAuditReport(new System.Collections.Generic.List<int> { taskId }, filter, commSys);
                                int warningFailureCount = 0;
                                // In warnings/errors mode, mail is sent only when the count is
                                // above zero. With a count of zero, nothing is sent.
                                if (SendOnWarningsError(taskId, out warningFailureCount))
                                {
                                    certificateAuditReporting.Settings.IncludeErrorsAndWarnings();
                                    if (warningFailureCount > 0)
                                    {
                                        certificateAuditReporting.EmailCertificateAuditReport(taskId, true, commSys);
                                    }
                                }
                                else
                                {
                                    certificateAuditReporting.Settings.IncludeAll();
                                    certificateAuditReporting.EmailCertificateAuditReport(taskId, true, commSys);
                                }
                            }
                        }
                    }
                    catch (IOException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (InvalidCastException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (FormatException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (OverflowException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch(System.Data.SqlClient.SqlException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (WebException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (ArgumentException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (NotSupportedException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (System.Security.SecurityException ex)
                    {
                        Logger.logError(".CertificateManager.AddCertificate", ex);
                    }
                    catch (Exception ex)
                    {
                        if (
                            (ex is System.Data.SqlClient.SqlException)
                            || (ex is System.ArgumentException)
                            || (ex is System.ArgumentNullException)
                            || (ex is System.InvalidOperationException)
                            || (ex is System.NullReferenceException)
                            || (ex is System.ArgumentOutOfRangeException)
                            )
                        {
                            Logger.logError(".CertificateManager.AddCertificate", ex);
                        }
                        else
                        {
                            Logger.logError(".CertificateManager.AddCertificate", ex);
                        }
                    }
                    // This is reached after success and after any caught failure alike, with zero
                    // printers and a result of 0.
                    UpdateApplyCertTaskEventStatus(taskId, 0, 0, DeploymentTaskStatus.Completed);
                    Logger.logInfo("Ending add certificate to all devices");
                }
            }
        }
        
        private bool SendOnWarningsError(int taskId, out int warningFailureCount)
        {
            CertificateManagementDB clsCertificatePolicies = new CertificateManagementDB(Dsn);
            return clsCertificatePolicies.SendOnWarningsError(taskId, out warningFailureCount);
        }

        /// <summary>
        /// Sets the progress of add certificate status in Event Stats table. 
        /// </summary>
        private void UpdateApplyCertTaskEventStatus(int taskId, int intCompletedPrinters, int resultStatus, DeploymentTaskStatus deploymentTaskStatus)
        {
            EventStatsDB esDB = new EventStatsDB(Dsn);
            using (IDataReader dr = esDB.GetLastRun(EventName))
            // If no previous run exists for EventName, nothing is updated. The
            // deploymentTaskStatus argument is not written.
            if (dr.Read())
            {
                int esId = (int)dr["es_id"];
                esDB.Update(esId, DateTime.Now, resultStatus, intCompletedPrinters);
            }
        }

        private CertPolicyType GetCertificatePolicyType(int taskID, out bool isEnabled)
        {
            // AddCertificate is the fallback when none of the checked bits is set.
            CertPolicyType certPolicy = CertPolicyType.AddCertificate;

            CertificateManagementDB certificateMgtDb = new CertificateManagementDB(Dsn);

            int policyValue = certificateMgtDb.GetCertificatePolicyTypeCombainedValue(taskID);

            // The bits are tested in order and the first match wins, so a value with several
            // action bits set resolves to the earliest one. The ApplyCertificate bit maps to the
            // status audit, not to enrolment.
            if ((policyValue & ((int)CertificatePolicyType.ApplyCertificate)) != 0)
                certPolicy = CertPolicyType.CerrtificateStatusAudit;
            else if ((policyValue & ((int)CertificatePolicyType.RemoveCertificate)) != 0)
                certPolicy = CertPolicyType.CleanupCertificate;
            else if ((policyValue & ((int)CertificatePolicyType.CerrtificateStatusAuditAndEnroleCertificate)) != 0)
                certPolicy = CertPolicyType.CertificateStatusAuditAndAddCertificate;

            isEnabled = false;
            // The enable flag shares the same combined integer as the action bits and is tested on
            // its own.
            if ((policyValue & ((int)CertificatePolicyType.CertificatePolicyEnable)) != 0)
                isEnabled = true;
            return certPolicy;
        }

        private int GetNetworkType(int taskID)
        {
            // The two bits combine with OR. Setting both gives Https | E8021x; setting neither
            // leaves Default.
            NetworkType networkType = NetworkType.Default;

            CertificateManagementDB certificateMgtDb = new CertificateManagementDB(Dsn);

            int policyValue = certificateMgtDb.GetCertificatePolicyTypeCombainedValue(taskID);

            if ((policyValue & ((int)CertificatePolicyType.SecurePrimarySecureBackup)) != 0)
                networkType = networkType | NetworkType.Https;
            if ((policyValue & ((int)CertificatePolicyType.EnableCertificatePolicyFor8021x)) != 0)
                networkType = networkType | NetworkType.E8021x;
            return (int)networkType;
        }

        private bool EmailNotificationEnabled(int taskId)
        {
            CertificateManagementDB clsCertificatePolicies = new CertificateManagementDB(Dsn);
            return clsCertificatePolicies.EmailNotificationEnabled(taskId);
        }
    }
}
