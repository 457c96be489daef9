using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using XPATypeDefLib;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.DeviceManagement.Data;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.DeviceManagement.PrintControl;
using Obrefen.DeviceManagement.Data.Users;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.PrintControl;
using Unity;
using User = Obrefen.DeviceManagement.Data.Users.User;

namespace Obrefen.CWW.CWWLib
{
    public class PrinterJobs : Obrefen.CWW.CWWLib.Base
    {

        QuotaSettingsDefault _quotaSettingsDefault = null;
        public PrinterJobs()
        {
        }
        #region "SchedDeviceAccountingJobs scheduler used methods"

        public void GetJobsAllDbaDevices(ref int devicesAttempted, ref int devicesAnswered, out bool success)
        {
            success = false;
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsAllDbaDevices: Started");
 
            }
            
            try
            {
                // During a blackout no device is contacted and success stays false.
                if (isBlackout())
                {
                    if (m_traceLevel.TraceVerbose)
                    {
                        FileLog.AppendLog("GetJobsAllDbaDevices: isBlackout and code returns.");
 
                    }
                    
                    return;
                }
                // Loaded once per run and read later by UpdatePrintQuotaForCopyJobs; if this is
                // null, no copy job is charged against a quota.
                _quotaSettingsDefault = Obrefen.DeviceManagement.PrintControl.PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);

                DeviceAccountingConfDB deviceAccountingConfDB = new DeviceAccountingConfDB(Dsn);
                List<int> printerIDs = deviceAccountingConfDB.GetDbaConfiguredDeviceIDs();
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("Total Number of Devices used for Accounting: " + printerIDs.Count);
 
                }
                
                // Each device has its own try block, so one failing device is logged and the loop
                // moves on to the next. The outer success flag reports only that the device list
                // was read, not that any device answered.
                foreach (int printerID in printerIDs)
                {
                    try
                    {
                        if (m_traceLevel.TraceVerbose)
                        {
                            FileLog.AppendLog("Started deviceID: " + printerID);
 
                        }
                        
                        DeviceAccountingConf deviceConf = deviceAccountingConfDB.GetDeviceAccountingConfByPrinterID(printerID);
                        GetJobsOneDevice(deviceConf, ref devicesAttempted, ref devicesAnswered);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.getInstance().logError("GetJobsAllDbaDevices - DeviceID: " + printerID + ". ", ex);
                        FileLog.AppendLog("GetJobsAllDbaDevices: - DeviceID: " + printerID + ex.ToString());
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError("GetJobsAllDbaDevices: ", ex);
                FileLog.AppendLog("GetJobsAllDbaDevices: " + ex.ToString());
            }
            
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsAllDbaDevices: END");
 
            }
            
        }

        /// <summary>
        /// Send a request to the specified printer to update the accounting
        /// jobs table.
        /// </summary>
        public bool GetJobsOneDevice(DeviceAccountingConf deviceConf)
        {
            //CWW5050_v11: new int parameters for the base method. For the overload method, just filling with dummy variables.
            int devicesAttempted = 0, devicesAnswered = 0;
            // The counters are local, so their values are discarded by this overload.
            return GetJobsOneDevice(deviceConf, ref devicesAttempted, ref devicesAnswered);            
        }
        /// <summary>
        /// Method to get Print Policy Plan for Pull Printing
        /// </summary>
        /// <param name="deviceConf"></param>
        private PrintPolicyPlanData GetPolicyAssignedToPrinter(DeviceAccountingConf deviceConf)
        {
            PrintPolicyPlanDB printPolicyPlanDB = new PrintPolicyPlanDB(Dsn);
            int planId = printPolicyPlanDB.GetAssignedPrintPolicyPlanID(deviceConf.printerID);
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog(string.Format("AddJobs - GetPolicyAssignedToPrinter: for deviceConf.printerID={0}, plan id is:{1} ", deviceConf.printerID, planId));
            }
            ErrorLog.getInstance().logInfo(string.Format(" for deviceConf.printerID={0}, plan id is:{1} ", deviceConf.printerID, planId), Verbosity.Off);


            PrintPolicyPlanData planData = null;
            // A plan ID of -1 means no plan is assigned directly; the default plan is then used
            // only if the device is set to use it, otherwise the result is null.
            if (planId != -1)
            {
                planData = printPolicyPlanDB.GetData(planId);
            }
            else
            {
                DeviceData deviceData = Device.GetDeviceData(deviceConf.printerID);
                ErrorLog.getInstance().logInfo(string.Format(" for deviceConf.printerID={0}, plan id is:{1} ", deviceConf.printerID, deviceData.UseDefaultPolicyPlan), Verbosity.Off);


                if (deviceData.UseDefaultPolicyPlan)
                {
                    IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaultPolicyPlans = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();
                    planData = PrintPolicyPlanDefault.GetDefaultPrintPolicyPlan(deviceConf.printerID, (PrinterType)deviceData.PrinterType, deviceData.ColorCapable, defaultPolicyPlans);
                }
            }

            if (planData == null)
            {
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("AddJobs - GetPolicyAssignedToPrinter: plan data is:null");
                }
                ErrorLog.getInstance().logInfo(string.Format("plan data is:null"), Verbosity.Off);
            }
            else
            {
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog(string.Format("AddJobs - GetPolicyAssignedToPrinter: plan data is not null && planData.Enabled={0} & planData.TrackingQuotas={1}", planData.Enabled, planData.TrackingQuotas));
                }
                ErrorLog.getInstance().logInfo(string.Format("plan data is not null && planData.Enabled={0} & planData.TrackingQuotas={1}", planData.Enabled, planData.TrackingQuotas), Verbosity.Off);
            }
            return planData;
        }

        //overload method
        private bool GetJobsOneDevice(DeviceAccountingConf deviceConf, ref int devicesAttempted, ref int devicesAnswered)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsOneDevice: Started" + DateTime.Now.ToString());
            }
            
            bool success = false;
            bool isJbaDevice = false;
            DeviceDB deviceDB = new DeviceDB(Dsn);
            DeviceAccountingConfDB deviceAccountingConfDB = new DeviceAccountingConfDB(Dsn);
            string ipAddress = deviceDB.GetDeviceIPAddressByPrinterID(deviceConf.printerID);
            
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsOneDevice: ipAddress: " + ipAddress);
            }
            
            isJbaDevice = !deviceConf.IsDocuSPDevice && !deviceConf.IsEFIDevice && !deviceConf.IsCREODevice && !deviceConf.PhaserAccountingEnabled;
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsOneDevice: isJbaDevice: " + isJbaDevice.ToString());
            }
            
            try
            {
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog(string.Format("GetJobsOneDevice- IsDocuSPDevice: {0}, IsEFIDevice: {1}, IsCREODevice: {2}, PhaserAccountingEnabled: {3}", deviceConf.IsDocuSPDevice, deviceConf.IsEFIDevice, deviceConf.IsCREODevice, deviceConf.PhaserAccountingEnabled));
                }
                
                GetJobResults data;
                
                // The order of these checks decides the retrieval method when more than one flag
                // is set. DocuSP, EFI and CREO are used only with CWWPro; without it such a device
                // falls to the Phaser check or, failing that, is treated as not JBA and skipped.
                if (deviceConf.IsDocuSPDevice && CWWPro)
                {
                    data = GetJobsDocuSP(ipAddress, deviceConf);
                }
                else
                {
                    if (deviceConf.IsEFIDevice && CWWPro)
                    {
                        data = GetJobsEFI(ipAddress, deviceConf);
                    }
                    else
                    {
                        if (deviceConf.IsCREODevice && CWWPro)
                        {
                            data = GetJobsCREO(ipAddress, deviceConf);
                        }
                        else
                        {
                            if (deviceConf.PhaserAccountingEnabled)
                            {
                                data = GetJobsPhaser(ipAddress, deviceConf);
                            }
                            else
                            {
                                if (isJbaDevice)
                                {
                                    data = GetJobsJba(ipAddress, deviceConf);
                                }
                                else
                                {
                                    if (m_traceLevel.TraceVerbose)
                                    {
                                        FileLog.AppendLog("GetJobsOneDevice: return true. Not getting any Jobs.");
                                    }
                                    
                                    // A device with no usable retrieval method returns true
                                    // without touching the counters or the last fetch fields in
                                    // the database.
                                    return true;
                                }
                            }
                        }
                    }
                }
                //CWW5050_v11: Track no. of devices configured with accounting functionality and those which answered the request
                devicesAttempted++;
                success = data.Success;
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog(string.Format("GetJobsOneDevice: Device attempted:{0}", devicesAttempted));
                }
                
                if (data.Success)
                {
                    //CWW5050_v11: Track no. of devices configured with accounting functionality and those which answered the request
                    devicesAnswered++;
                    if (m_traceLevel.TraceVerbose)
                    {
                        FileLog.AppendLog(string.Format("GetJobsOneDevice: Device devicesAnswered:{0}", devicesAnswered));
                    }
                    
                    AddJobs(ipAddress, data.JobsList, deviceConf);
                    // Jobs are purged from a JBA device only after they have been added here, so a
                    // failed retrieval never deletes records that were not stored.
                    if (isJbaDevice)
                    {
                        PurgeJbaJobs(ipAddress, deviceConf);
                    }
                }
                else
                {
                    // A failed retrieval sends an alert with no exception text; the catch block
                    // below sends one with the message.
                    SendMailAlert(deviceConf, null);
                }
            }
            catch(Exception ex)
            {
                Logger.logWarning(string.Format("Device Accouting logs could NOT be recorded because of unexpected exception for Device with ID: {0}, ip addr: {1}, error: {2}", deviceConf.printerID, ipAddress, ex));
                SendMailAlert(deviceConf,ex.Message.ToString());
                success = false;
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("GetJobsOneDevice: " + ex.ToString());
                }
            }

            // These fields are written even after an exception, so the last attempt time and
            // result always reflect this call.
            deviceConf.DataLastFetchAttemptSuccess = success;
            deviceConf.DataLastFetchAttemptDate = DateTime.Now;
            deviceAccountingConfDB.SetDeviceAccountingConfByPrinterID(deviceConf);
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsOneDevice: END" + " -DataLastFetchAttemptDate " + DateTime.Now.ToString());
            }
            
            return success;
        }

        /// <summary>
        /// Get the jobs from the specified Phaser device
        /// </summary>
        private GetJobResults GetJobsPhaser(string ipAddress, DeviceAccountingConf deviceConf)
        {
            GetJobResults jobResults = new GetJobResults();
            jobResults.Success = false;
            PhaserJobAccountingService jobAccountingService = new PhaserJobAccountingService(ipAddress);
            Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PhaserDeviceInterface.PhaserAccountingRetCode retStatus = jobAccountingService.GetJobs(ref jobResults.JobsList);

            // A partial failure counts as unsuccessful, so jobs that were retrieved are not added
            // and an alert is sent.
            jobResults.Success = (retStatus == Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PhaserDeviceInterface.PhaserAccountingRetCode.Success);

            //  Log if there was a problem.
            if (retStatus != Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PhaserDeviceInterface.PhaserAccountingRetCode.Success)
            {
                if (retStatus == Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PhaserDeviceInterface.PhaserAccountingRetCode.PartialFailure)
                {
                    ErrorLog.getInstance().logWarning("Communication Failed in between. Only few Job Accounting logs could be retrieved from Device with IP: " + ipAddress + " and printer id: " + deviceConf.printerID);
                }
                else
                {
                    ErrorLog.getInstance().logWarning("Job Accounting logs could NOT be retrieved from Device with IP: " + ipAddress + " and printer id: " + deviceConf.printerID);
                }
            }

            return jobResults;
        }

        /// <summary>
        /// Get the jobs from the specified device
        /// </summary>
        private GetJobResults GetJobsJba(string ipAddress, DeviceAccountingConf deviceConf)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsJba:Start - " + ipAddress);
            }
            
            GetJobResults jobResults = new GetJobResults();
            jobResults.Success = false;
            DeviceAccountingConfDB deviceAccountingConfDB = new DeviceAccountingConfDB(Dsn);
            DeviceAccountingProtocolSettings protocolSettings = DbaUtil.EvaluateDeviceAccountingProtocolSettings(ipAddress, deviceConf);
            StandardJobAccountingService jbaService = new StandardJobAccountingService(ipAddress, DbaUtil.GetJbaDeviceTypeForPrinter(deviceConf.printerID), protocolSettings.useHttps, protocolSettings.serverPort, new StandardJobAccountingService.GetDeviceHttpConfigurations(DbaUtil.GetDeviceHttpConfigurationsForDevice));
            StandardJobAccountingService.JbaReturnCode retStatus = jbaService.GetJobs(ref jobResults.JobsList);
            // Success depends only on the GetJobs result; a failed settings synchronisation below
            // is logged but does not change it.
            jobResults.Success = (retStatus == StandardJobAccountingService.JbaReturnCode.nsro_Success);

            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsJba: jbaService.GetJobs returned OK response for device: -" + ipAddress);
            }
            
            //Attributes configuration on device
            //GetJobs response contains all apps with their authentication modes, Now get the attributes desssigned by customer.
            JbaDeviceSettings JbaDeviceSettingsData = DbaUtil.GetAttributesToBeConfiguredOnDevice(DbaUtil.GetJbaDeviceTypeForPrinter(deviceConf.printerID), ((deviceConf.PrintActype == DeviceAccountingConf.ePrintAccouningType.DeviceBasedAccounting) || (deviceConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.DeviceBasedAccounting)), deviceConf);

            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsJba: once we have got all the jobs make sure device is synchronized for the attributes: -" + ipAddress);
            }
            
            //Once we have got all the jobs make sure device is synchronized for the attributes configured by customer.
            if (jbaService.SynchronizeJbaDeviceSettings(JbaDeviceSettingsData))
            {
                // Synchronize the accountability authorization and validation server
                //
                // If the assigned authorization server is the server that the device configuration service is running on then make this printer use itself
                bool setThisServerAsValidationServer = deviceConf.setThisServerAsValidationServer;
                
                if (setThisServerAsValidationServer)
                {
                    // The comparison ignores case, and the assignment only takes the device's
                    // spelling of the same name; the change is not written to the database here.
                    if (deviceConf.validationServer.Equals(jbaService.AuthorizationServer, StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceConf.validationServer = jbaService.AuthorizationServer;
                    }
                    
                    if (m_traceLevel.TraceVerbose)
                    {
                        FileLog.AppendLog("GetJobsJba: ensure xdm db is up to date with this setting: -" + ipAddress);
                    }
                    
                    //Not required to update the database with the new server name as the comparison will still work next time Set Device Configurations method is called
                }
            }
            else
            {
                Logger.logWarning("SchedDeviceAccounting:: SynchronizeJBADeviceSettings failed for Device with ip: -" + ipAddress + " and printer id: " + deviceConf.printerID);
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("GetJobsJba: SynchronizeJBADeviceSettings failed for Device with ip: -" + ipAddress + " and printer id: " + deviceConf.printerID);
                }
                
            }

            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("GetJobsJba: End - " + ipAddress);
            }
            
            return jobResults;
        }

        /// <summary>
        /// Purge the JBA jobs from the printer. 
        /// </summary>
        private void PurgeJbaJobs(string ipAddress, DeviceAccountingConf deviceConf)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("PurgeJbaJobs: Started");
            }
            
            // Purge errors are caught here, so they never turn a successful retrieval into a
            // failure or send an alert.
            try
            {
                DeviceAccountingProtocolSettings protocolSettings = DbaUtil.EvaluateDeviceAccountingProtocolSettings(ipAddress, deviceConf);
                StandardJobAccountingService jbaService = new StandardJobAccountingService(ipAddress, DbaUtil.GetJbaDeviceTypeForPrinter(deviceConf.printerID), protocolSettings.useHttps, protocolSettings.serverPort, new StandardJobAccountingService.GetDeviceHttpConfigurations(DbaUtil.GetDeviceHttpConfigurationsForDevice));
                StandardJobAccountingService.JbaReturnCode retStatus = jbaService.PurgeJobsAlreadyGot();

                //  Log if there was a problem.
                if (retStatus == StandardJobAccountingService.JbaReturnCode.nsro_AbnormalFailure)
                {
                    Logger.logWarning(string.Format("Communication error purging JBA jobs after retrieval from device {0}.", ipAddress));
                    if (m_traceLevel.TraceVerbose)
                    {
                        FileLog.AppendLog(string.Format("Communication error purging JBA jobs after retrieval from device {0}.", ipAddress));
                    }
                    
                }
                else
                {
                    if (retStatus == StandardJobAccountingService.JbaReturnCode.nsro_CommunicationFailure)
                    {
                        Logger.logWarning(string.Format("Failed to purge all JBA jobs after retrieval from device {0}.", ipAddress));
                        if (m_traceLevel.TraceVerbose)
                        {
                            FileLog.AppendLog(string.Format("Failed to purge all JBA jobs after retrieval from device {0}.", ipAddress));
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.logError("Error purging JBA jobs after retrieval: ", ex);
                FileLog.AppendLog("PurgeJbaJobs: " + ex.ToString());
            }
            
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("PurgeJbaJobs: END");
            }
            
        }

        private GetJobResults GetJobsDocuSP(string ipAddress, DeviceAccountingConf deviceConf)
        {
            GetJobResults jobResults = new GetJobResults();
            jobResults.Success = false;
            DocuSpJobAccountingService jobAccountingService = new DocuSpJobAccountingService(ipAddress, deviceConf.DocuSPProtocol, deviceConf.DocuSPPort, deviceConf.DocuSPMostRecentJobCreation);
            jobResults.JobsList = jobAccountingService.GetJobs();
            // Success is set without a status check; a failure in GetJobs can only show up as an
            // exception caught by the caller.
            jobResults.Success = true;

            //  Set the most recent job creation time.
            DateTime mostRecentJobCreationTime = DateTime.MinValue;

            foreach (PrintJob job in jobResults.JobsList)
            {
                if (job.datSubmissionTime > mostRecentJobCreationTime)
                {
                    mostRecentJobCreationTime = job.datSubmissionTime;
                }
            }

            // The stored watermark only moves forward, so an empty or older list leaves it
            // unchanged. It is saved when the caller writes deviceConf back to the database.
            if (mostRecentJobCreationTime > deviceConf.DocuSPMostRecentJobCreation)
            {
                deviceConf.DocuSPMostRecentJobCreation = mostRecentJobCreationTime;
            }

            return jobResults;
        }

        private GetJobResults GetJobsEFI(string ipAddress, DeviceAccountingConf deviceConf)
        {
            GetJobResults jobResults = new GetJobResults();
            jobResults.Success = false;
            EfiJobAccountingService jobAccountingService = new EfiJobAccountingService(ipAddress, deviceConf.EFIConnTimeOut, deviceConf.EFIEncryptOn);
            jobResults.JobsList = jobAccountingService.GetJobs();
            jobResults.Success = true;

            return jobResults;
        }
        /// <summary>
        /// Get the jobs from the Creo Device
        /// </summary>
        private GetJobResults GetJobsCREO(string ipAddress, DeviceAccountingConf deviceConf)
        {
            GetJobResults jobResults = new GetJobResults();
            jobResults.Success = false;
            CREOJobAccountingService jobAccountingService = new CREOJobAccountingService(ipAddress);
            jobResults.JobsList = jobAccountingService.GetJobs();
            jobResults.Success = true;

            return jobResults;
        }

        /// <summary>
        /// Method to update print quota for copy jobs of Walkup users
        /// </summary>
        /// <param name="deviceConf"></param>
        /// <param name="job"></param>
        public void UpdatePrintQuotaForCopyJobs(DeviceAccountingConf deviceConf, PrintPolicyPlanData planData, Job job)
        {
            try
            {
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("UpdatePrintQuotaForCopyJobs: Started");
                }

                #region Apply User Print Quota for Walkup users, if required
                // For calculating print cost while applying print quota (Consumption) to user
                //, GS object is required to be set before calling JobAccountingMgr.CalculateChargebackPrice method

                bool canUpdateQuotaForJob = deviceConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.DeviceBasedAccounting
                    && job.JobType == Job.JobTypes.Copy;
                ErrorLog.getInstance().logInfo(string.Format("((deviceConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.DeviceBasedAccounting) && (jobType == Job.JobTypes.Copy)) returned: {0}", canUpdateQuotaForJob), Verbosity.Off);

                ErrorLog.getInstance().logInfo(string.Format("this.GS.gs_PrintControlQuotaMode returned: {0}", GS.gs_PrintControlQuotaMode), Verbosity.Off);


                if (_quotaSettingsDefault == null)
                {
                    ErrorLog.getInstance().logInfo(string.Format("_quotaSettingsDefault object is: NULL"), Verbosity.Off);
                }
                else
                {
                    ErrorLog.getInstance().logInfo(string.Format("_quotaSettingsDefault.QuotasInclusions value is:{0}", _quotaSettingsDefault.QuotasInclusions), Verbosity.Off);

       
                    // A charge also needs quota mode 1 and the quota inclusion setting 1, and then
                    // an enabled plan that tracks quotas.
                    if (canUpdateQuotaForJob && GS.gs_PrintControlQuotaMode == 1 && _quotaSettingsDefault.QuotasInclusions == 1)
                    {
                        if (planData != null && planData.Enabled && planData.TrackingQuotas)
                        {
                            ErrorLog.getInstance().logInfo(string.Format("job.blnColorPrint={0},job.intBWPageCount={1},job.intColorPageCount={2},job.intCopies={3}", job.blnColorPrint, job.intBWPageCount, job.intColorPageCount, job.intCopies), Verbosity.Off);
                            
                            // Negative page counts are treated as zero so that they never reduce a
                            // quota.
                            var bwPageCount = job.intBWPageCount >= 0 ? job.intBWPageCount : 0;
                            var colorPageCount = job.intColorPageCount >= 0 ? job.intColorPageCount : 0;

                            // For a job not flagged as colour, colour pages are charged as black
                            // pages; for example 3 black and 2 colour pages become 5 black and 0
                            // colour.
                            int totalBlackPageCount = job.blnColorPrint ? bwPageCount : bwPageCount + colorPageCount;
                            int totalColorPageCount = job.blnColorPrint ? colorPageCount : 0;

                            // GS has to be set before this call because the price is worked out
                            // from it; when no price results the cost charged is 0.
                            JobAccountingMgr.CalculateChargebackPrice(job, GS);

                            double totalPagesCost = 0;
                            if (job.ChargebackPrice.HasValue)
                                totalPagesCost = (double)job.ChargebackPrice;

                            ErrorLog.getInstance().logInfo(string.Format("JobAccountingMgr.CalculateChargebackPrice() method calculated charge back price={0}", job.ChargebackPrice), Verbosity.Off);

                            ErrorLog.getInstance().logInfo(string.Format("UpdateUserQuotaValueByUserID() called with parameters totalBlackPageCount={0},totalColorPageCount={1},totalPagesCost={2},  job.strUser={3},job.strUserID={4},job.strUserAccountID={5}", totalBlackPageCount, totalColorPageCount, totalPagesCost,job.strUser,job.strUserID,job.strUserAccountID), Verbosity.Off);

                            User user = null;
                            // The user ID is tried before the user name, each first as an
                            // accounting name and then as a network name. When neither matches,
                            // nothing is charged.
                            if (!string.IsNullOrEmpty(job.strUserID))
                            {
                                user = User.GetByAccountingUserName(job.strUserID) ?? User.GetByNetworkUserName(job.strUserID);
                            }
                            if (user == null && !string.IsNullOrEmpty(job.strUser))
                            {
                                user = User.GetByAccountingUserName(job.strUser) ?? User.GetByNetworkUserName(job.strUser);
                            }
                            if (user != null)
                            {
                                ErrorLog.getInstance().logInfo(string.Format("The user Guid is {0}", user.UserID), Verbosity.Off);

                                Guid userGuid = user.UserID;
                                // A user with an empty GUID is not charged.
                                if (!userGuid.Equals(Guid.Empty))
                                {
                                    try
                                    {
                                        PrintControlQuotaManager.UpdateUserQuotaValueByUserID(user.UserID, totalBlackPageCount, totalColorPageCount, totalPagesCost);
                                        ErrorLog.getInstance().logInfo(string.Format("Applied charge back quota against deviceId={0} successfully", deviceConf.printerID), Verbosity.Off);

                                    }
                                    catch (InvalidOperationException ex)
                                    {
                                        // Foreign key conflicts are left unlogged; any other
                                        // database error is logged and the job goes on.
                                        if (!ex.Message.Contains("conflicted with the FOREIGN KEY constraint"))
                                            Logger.logError(ex);
                                    }
                                    catch (SqlException ex)
                                    {
                                        if (!ex.Message.Contains("conflicted with the FOREIGN KEY constraint"))
                                            Logger.logError(ex);
                                    }
                                }
                            }
                            else
                            {
                                ErrorLog.getInstance().logInfo(string.Format("Could not retrieve user object for user:{0} . So skipping applying the job quota", job.strUser), Verbosity.Off);

                            }
                        }
                    }
                }
                #endregion 

            }
            catch (Exception e)
            {
                if (m_traceLevel.TraceVerbose)
                {
                    FileLog.AppendLog("UpdatePrintQuotaForCopyJobs: Exception: " + e.ToString());
                }
               
                ErrorLog.getInstance().logError(e);
            }

            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("UpdatePrintQuotaForCopyJobs: Ended");
            }
            
        }

        private void AddJobs(string ipAddress, List<Job> jobsList, DeviceAccountingConf deviceConf)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("AddJobs: Started");
            }
            
            JobAccountingMgr jam = new JobAccountingMgr(GS);
            //Remove Jobs which are already logged - only for Phaser, EFI or CREO Jobs
            if (!(!deviceConf.PhaserAccountingEnabled && !deviceConf.IsEFIDevice) || deviceConf.IsCREODevice)
            {
                RemoveJobsAlreadyLogged(ipAddress, ref jobsList);
            }
            //Add Job ID to the records which were sent as duplicate because of same job submission time and completion time - only for Phaser, EFI, Creo or DocuSP Jobs
            if (!(!deviceConf.PhaserAccountingEnabled && !deviceConf.IsEFIDevice && !deviceConf.IsCREODevice) || deviceConf.IsDocuSPDevice)
            {
                AddJobIDToDuplicateRecords(ref jobsList);
            }
            #region v8.0
            // The plan is looked up once per device and shared by every job in the list.
            PrintPolicyPlanData planData = GetPolicyAssignedToPrinter(deviceConf);
            #endregion

            foreach (Job job in jobsList)
            {

                // A scan-output job gets an accounting record only when print accounting is device
                // based; every other job type gets one only when walk-up accounting is device
                // based. A job can match at most one side, so it is never added twice.
                bool hasJobAccountingEntry = (deviceConf.PrintActype == DeviceAccountingConf.ePrintAccouningType.DeviceBasedAccounting && job.JobType == Job.JobTypes.OutputFromScan)
                    || (deviceConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.DeviceBasedAccounting && !(job.JobType == Job.JobTypes.OutputFromScan));

                // The quota charge is made for every job whether or not an accounting record is
                // added, and before addJob, so a job whose addJob call later fails has still been
                // charged.
                UpdatePrintQuotaForCopyJobs(deviceConf, planData, job);


                if (hasJobAccountingEntry)
                {
                    try
                    {
                        // One failing job is logged and skipped so the rest of the list is still
                        // stored.
                        jam.addJob(job, true);
                    }
                    catch (Exception ex)
                    {
                        Logger.logWarning(string.Format("Device Accouting logs could NOT be recorded because of unexpected exception: {0}, job contents: {1}.", ex, job));
                        continue;
                    }
                }
            }
            
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("AddJobs: END");
            }
            
        }
        /// <summary>
        /// v10.9: Method to "shift" job ids for duplicate records based on the assumption that device jobs count will not nearly be 2^64. 
        /// Please note that since the unique key constraint on AcctJobTable columns are JobID, SubDate, SubTime, CompleteDate, and CompleteTime. There can be duplicate records for user paired copy jobs.
        /// </summary>
        /// <param name="jobsList"></param>
        private void AddJobIDToDuplicateRecords(ref List<Job> jobsList)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("AddJobs - AddJobIDToDuplicateRecords:  jobsList Count: " + jobsList.Count);
            }
            

            for (int index = 0; index < jobsList.Count; index++)
            {
                // The first job has no predecessor to compare with; starting at index 1 keeps the
                // index - 1 lookup in range. An empty or single-item list passes through
                // unchanged.
                if (index == 0) continue;
                Job currentJob = jobsList[index];
                Job previousJob = jobsList[index - 1];
                try
                {
                    // The match is on both completion and submission time of the neighbouring job
                    // in list order, so only adjacent duplicates are caught; a duplicate separated
                    // by another job keeps its original ID. The current job's ID becomes the
                    // previous job's ID plus one, so for three adjacent identical records with ID
                    // 40 the IDs become 40, 41 and 42, because each step reads the already updated
                    // previous job.
                    if (currentJob.datCompletionTime.Equals(previousJob.datCompletionTime) && currentJob.datSubmissionTime.Equals(previousJob.datSubmissionTime))
                    {
                        //Since both Previous and Current jobs are the same in above conditions, it means the current job is duplicate in database. Hence current job ID is set to 1 extra counter than previous ID
                        currentJob.intJobID = previousJob.intJobID + 1;//this may create (rarely) records with same job ID but that can be distinguished with Sub and Complete Time.
                    }

                }
                catch (InvalidOperationException ex)
                {
                    Logger.logWarning("Device Accouting logs failed to add JobID with following exception: " + ex.Message.ToString());
                    if (m_traceLevel.TraceVerbose)
                    {
                        FileLog.AppendLog("AddJobs - AddJobIDToDuplicateRecords: Device Accouting logs failed to add JobID with following exception: " + ex.ToString());
                    }
                    
                    continue;
                }
            }
        }

        private void RemoveJobsAlreadyLogged(string ipAddress, ref List<Job> jobsList)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("AddJobs - RemoveJobsAlreadyLogged: " + ipAddress);
            }
            
            // A null or empty list needs no database lookup and is returned as it is.
            if (jobsList != null && jobsList.Count > 0)
            {
                JobDB jobDB = new JobDB(Dsn);
                DateTime mostRecentJobCompletionTime = jobDB.getRecentJobCompletionTime(ipAddress);
                if (mostRecentJobCompletionTime != DateTime.MinValue)
                {
                    // Uses the device completion time and removes on less than or equal, so a new
                    // job that finished in the same instant as the newest stored job is dropped as
                    // well. When no job is stored yet the value is DateTime.MinValue and the whole
                    // list is kept.
                    jobsList.RemoveAll(j => j.datDeviceCompletionTime <= mostRecentJobCompletionTime);
                }
            }
        }

        public void SendMailAlert(DeviceAccountingConf deviceConf, string exceptionMessage)
        {
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("SendMailAlert: Started");
            }
            
            // Without recipients no alert is composed and nothing is sent.
            if (GS.gs_JBAEmailAlertRecipients != null && GS.gs_JBAEmailAlertRecipients != "")
            {
                string recipients = GS.gs_JBAEmailAlertRecipients.Trim();
                // Compose the subject
                DeviceDB deviceDB = new DeviceDB(Dsn);
                Hashtable deviceInfo = deviceDB.getDeviceBasicInfoByPrinterID(deviceConf.printerID);
                String deviceStatus = getDeviceStatus(Convert.ToInt64(deviceInfo["p_statusID"].ToString()));
                String deviceAccountingState = DbaUtil.GetDisplayStringForAccountingState((eServiceDetailStatus)deviceConf.state, LangObject, LangID);
                String webMsg = LangObject.getString(LangID, "SDE_DEVICE_ACCOUTING_LOGS");

                // Compose the body
                String msg = "\n" + LangObject.getString(LangID, "SDE_IP_ADDRESS") + ": " + deviceInfo["p_ipAddress"] + "\n" +
                 LangObject.getString(LangID, "SDE_MAC_ADDRESS") + ": " + deviceInfo["p_macAddress"] + "\n" +
                 LangObject.getString(LangID, "SDE_PRINTER_MODEL") + ": " + deviceInfo["p_model"] + "\n" +
                 LangObject.getString(LangID, "SDE_SYSTEM_NAME") + ": " + deviceInfo["p_printerName"] + "\n" +
                 LangObject.getString(LangID, "SDE_PRINTER_STATUS") + ": " + deviceStatus + "\n" +
                 LangObject.getString(LangID, "SDE_DEVICEACCOUNTINGSTATE") + ": " + deviceAccountingState + "\n" +
                 LangObject.getString(LangID, "SDE_DATETIME_DATA_RETRIEVAL") + ": " + DateTime.Now.ToString() + "\n" +
                 LangObject.getString(LangID, "SDE_ERROR_MESSAGE") + ": " + webMsg;
                
                // The exception line is added only when there is a message, so retrieval failures
                // without an exception send the basic body.
                if (exceptionMessage != null && exceptionMessage != "")
                {
                    msg = msg + "\n" + LangObject.getString(LangID, "SDE_EXCEPTION") + exceptionMessage;
                }

                String subject = LangObject.getString(LangID, "SDE_JOB_DATA_DOWNLOAD") + deviceInfo["p_ipAddress"];
                
                IMail mail = CWWLib.Common.UnityContainer.Resolve<IMail>(); // link to container for Unity
                mail.LangID = LangID;
                mail.SendMail(recipients, subject, msg, (string[])null, false, Obrefen.CWW.CWWLib.Entities.LogEntryCategories.Device, Obrefen.CWW.CWWLib.Entities.LogEntrySubCategories.DeviceAccounting, Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.JobDataDownload);
            }
            
            if (m_traceLevel.TraceVerbose)
            {
                FileLog.AppendLog("SendMailAlert: Ended");
            }
            
        }

        public string getDeviceStatus(long singleMask)
        {
            // The first matching bit wins, so this order sets which status is reported when
            // several bits are set; "up and running" takes priority over every fault.
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.UpAndRunning)) != 0) return LangObject.getString(LangID, "SDE_UP_AND_RUNNING");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.NoResponse)) != 0) return LangObject.getString(LangID, "SDE_NO_ANSWER_FROM");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.PaperJam)) != 0) return LangObject.getString(LangID, "SDE_PAPER_JAMMED");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.NoToner)) != 0) return LangObject.getString(LangID, "SDE_NO_TONER");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.MarkerSupplyMissing)) != 0) return LangObject.getString(LangID, "SDE_MARKER_SUPPLY_MISSING");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.NoPaper)) != 0) return LangObject.getString(LangID, "SDE_OUT_OF_PAPER");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.ServiceReq)) != 0) return LangObject.getString(LangID, "SDE_INTERVENTION_REQUIRED");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.DoorOpen)) != 0) return LangObject.getString(LangID, "SDE_DOOR_OPEN");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.Offline)) != 0) return LangObject.getString(LangID, "SDE_OFFLINE");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OfflineOnly)) != 0) return LangObject.getString(LangID, "SDE_OFFLINE_ONLY");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OfflineServiceReq)) != 0) return LangObject.getString(LangID, "SDE_OFFLINE_INTERVENTION_REQUIRED");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.TonerLow)) != 0) return LangObject.getString(LangID, "SDE_TONER_LOW");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.LowPaper)) != 0) return LangObject.getString(LangID, "SDE_LOW_PAPER");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.InputTrayEmpty)) != 0) return LangObject.getString(LangID, "SDE_INPUT_TRAY_EMPTY");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.InputTrayMissing)) != 0) return LangObject.getString(LangID, "SDE_INPUT_TRAY_MISSING");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.UnspecWarn)) != 0) return LangObject.getString(LangID, "SDE_NONCOMPLIANT_WARNING_RECEIVED");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.UnspecError)) != 0) return LangObject.getString(LangID, "SDE_NONCOMPLIANT_ERROR_RECEIVED");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OutputTrayMissing)) != 0) return LangObject.getString(LangID, "SDE_OUTPUT_TRAY_MISSING");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OutputNearFull)) != 0) return LangObject.getString(LangID, "SDE_OUTPUT_BIN_NEAR");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OutputFull)) != 0) return LangObject.getString(LangID, "SDE_OUTPUT_BIN_FULL");
            if ((singleMask & Convert.ToInt64(PrinterStatusIDType.OverduePreventMaint)) != 0) return LangObject.getString(LangID, "SDE_OVERDUE_PREVENTATIVE_MAINT");
            // The queue states are checked only with CWWPro; without it these bits give the
            // unknown status.
            if (CWWPro)
            {
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueAccessDenied)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_ACCESS");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueNoMemory)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_OUT");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueuePaused)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_PAUSED");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueInitializing)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_INITIALIZING");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueWaiting)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_WAITING");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueIntervention)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_USER");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueuePaperProblem)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_PAPER");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueueManualFeed)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_MANUAL");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.QueuePagePunt)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_DIRECT_PRINTER_PAGE");
                if ((singleMask & Convert.ToInt64(PrinterStatusIDType.TechDispatchReq)) != 0 && CWWPro) return LangObject.getString(LangID, "SDE_TECHNICIAN_DISPATCH_REQUIRED");               
            }
            return LangObject.getString(LangID, "SDE_UNKNOWN");
        }
        #endregion
    }
}
