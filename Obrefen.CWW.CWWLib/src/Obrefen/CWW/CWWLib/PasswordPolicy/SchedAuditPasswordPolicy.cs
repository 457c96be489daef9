using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obrefen.CWW.CWWLib.PasswordPolicy;
using CommunicationSystem = Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.IO;
using System.Net.NetworkInformation;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    public class SchedAuditPasswordPolicy : SchedulerEvent
    {
        public SchedAuditPasswordPolicy()
            : base(false)
        {
            logSource = MimeZo.Services.API.Client.Constants.LogSource.Schedule;
            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedPasswordPolicy_WakeUpEvent);
        }
        public SchedAuditPasswordPolicy(GlobalSettings GS)
            : base((IGlobalSettings)GS, false)
        {
            logSource = MimeZo.Services.API.Client.Constants.LogSource.Schedule;

            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedPasswordPolicy_WakeUpEvent);
        }
        public SchedAuditPasswordPolicy(GlobalSettings GS, int policyID)
            : base((IGlobalSettings)GS, "PasswordPolicy-" + policyID.ToString(), false)
        {
            logSource = MimeZo.Services.API.Client.Constants.LogSource.Schedule;

            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedPasswordPolicy_WakeUpEvent);
        }
        /// <summary>
        /// Runs one audit for the policy whose ID is in strParam: mark it Running, refresh its
        /// printers, clear old results, audit in parallel, mark it Idle, then email and reschedule
        /// if the policy asks for it.
        /// </summary>
        public void SchedPasswordPolicy_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            int timeOut = 22;
            PasswordAuditReport passwordPolicyReport = null;

            CommunicationSystem comm = new CommunicationSystem();
            int passId = -1;
            List<PasswordPolicyPrinter> devices = new List<PasswordPolicyPrinter>();
            PasswordPolicyDataAccess dataAccess = new PasswordPolicyDataAccess();
            
            VerboseLogger.logVerboseInfo(string.Format("***********************************************************************************************************"), logSource);
            System.Diagnostics.Debugger.Log(1, "CentreWareWeb", "Password Policy Audit Started");

            // TryParse sets passId to 0 when it fails, so the status and end time written in the
            // else branch go to policy ID 0, not to the text that was passed.
            if (int.TryParse(strParam, out passId))
            {
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Started Password Policy Audit for the Policy ID - {0}", passId), logSource);

                PWPolicy passwordPolicy = dataAccess.GetPolicyById(passId);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed GetPolicyById for the Policy ID - {0}", passId), logSource);
                
                // The start time is kept on the policy object because the report end-date update
                // below looks the run up by name and this same start time.
                passwordPolicy.auditStartTime = DateTime.Now;

                dataAccess.SetAuditStartTime(passwordPolicy.pwPolicyID, passwordPolicy.auditStartTime);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed SetAuditStartTime for the Policy ID - {0}", passId), logSource);

                dataAccess.SetPasswordPolicyStatus(passId, (int)PolicyStatusType.RUNNING); //set value of prpstatus as 1 - Running
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Updated Password Policy Status to Running for the Policy ID - {0}", passId), logSource);


                // For a group-bound policy the printer list is rebuilt from its groups on every
                // run, so printers added to or removed from a group since the last run are picked
                // up.
                if (passwordPolicy.BindPolicyWithGroups)
                {
                    dataAccess.DeletePolicyPrinters(passwordPolicy.pwPolicyID);
                    VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed DeletePolicyPrinters if the Policy is Bind With Groups for the Policy ID - {0}", passId), logSource);
                    
                    List<int> groupsIdlist = dataAccess.GetGroupsByPolicyId(passwordPolicy.pwPolicyID);
                    // The group IDs are joined into one comma list, e.g. 3, 7 and 12 become
                    // "3,7,12". With no groups the string stays empty.
                    string groupsIds = "";
                    foreach (int groupId in groupsIdlist)
                    {
                        groupsIds += groupId.ToString() + ",";
                    }
                    groupsIds = groupsIds.TrimEnd(',');

                    dataAccess.SetPrintersByGroupsAndPolicyId(groupsIds, passwordPolicy.pwPolicyID);
                    VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed Set Printers for the Selected groups for the Policy ID - {0}", passId), logSource);

                }

                // Old results are deleted before the device list is loaded, so the table holds
                // only results from this run.
                dataAccess.DeletePasswordResultsByPolicyId(passId);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed Deleting Old results for the Policy ID - {0}", passId), logSource);


                devices = dataAccess.GetSelectedDevicesByPolicyId(passId, true);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed Getting Selected  Printers for the Policy ID - {0} with {1} Printers ", passId, devices.Count), logSource);

                Logger.logInfo("Starting Password task " + strParam);
                Param = strParam;
                RunAuditCheck(devices, out devicesAttempted, out devicesAnswered);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed RunAuditCheck for the Policy ID - {0}", passId), logSource);

                // The end time and Idle status are written before the email is sent, so the report
                // covers a finished run.
                passwordPolicy.auditEndTime = DateTime.Now;
                dataAccess.SetAuditEndTime(passId, passwordPolicy.auditEndTime);

                dataAccess.SetPasswordPolicyStatus(passId, (int)PolicyStatusType.IDLE); //set value of prpstatus as 0 Idle
                 
                dataAccess.UpdateEndDateForReport(passwordPolicy.pwPolicyName, passwordPolicy.auditStartTime, passwordPolicy.auditEndTime);
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed Updating Audit Ent time, Policy Status to Idle & End Date for Report for the Policy ID - {0}", passId), logSource);
                success = true;

                if (passwordPolicy.emailNotificationEnabled)
                {
                    // The report is built only for this one policy and includes every section.
                    passwordPolicyReport = new PasswordAuditReport(new List<int> { passwordPolicy.pwPolicyID }, timeOut, comm);
                    passwordPolicyReport.Settings.IncludeAll();
                    passwordPolicyReport.EmailPasswordAuditReport(passwordPolicy.pwPolicyID, true, comm);
                    VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Completed sending Email Notification for the Policy ID - {0}", passId), logSource);

                }

                // The next run is the stored audit time plus one day, not now plus one day.
                // Example: a policy stored for 08:00 that ran late at 09:30 is set for 08:00 the
                // next day.
                if (passwordPolicy.pwAuditInterval == (int)AuditIntervalType.AUDIT_DAILY)
                {
                    DateTime newDate = passwordPolicy.pwAuditTime.AddDays(1);
                    dataAccess.SetNextAuditTime(passId, newDate);
                    VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Updated  Next Audit time for the Policy ID - {0}", passId), logSource);

                }

            }
            else
            {
                VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> SchedPasswordPolicy_WakeUpEvent - Password Policy Failed to Run. Invalid Policy ID - {0}", passId), logSource);
                Logger.logError(string.Format("Password Policy failed to run.  Invalid policy ID: {0}", strParam));
                dataAccess.SetPasswordPolicyStatus(passId, (int)PolicyStatusType.FAILED); //set value of prpstatus as 2 - Fail
                dataAccess.SetAuditEndTime(passId, DateTime.Now);
            }
        }

        /// <summary>
        /// Creates or updates the scheduler event for a policy. isAudited true means run once now;
        /// false means follow the policy's own schedule.
        /// </summary>
        public int AddToPasswordQueue(int passPolicyId, bool isAudited)
        {
            PasswordPolicyDataAccess dataAccess = new PasswordPolicyDataAccess();
            try
            {
                PWPolicy passwordPolicy = dataAccess.GetPolicyById(passPolicyId);
                List<PasswordPolicyPrinter> devices = dataAccess.GetSelectedDevicesByPolicyId(passPolicyId,false);
                if (passPolicyId > 0)
                {
                    // Exists has to be read before Save(), because after the save the event
                    // exists. Only a newly created event gets its disabled flag pushed to the
                    // scheduler below.
                    bool created = !Exists;
                    EventName = "PasswordPolicy-" + passPolicyId.ToString();
                    ClassName = "PasswordPolicy.SchedAuditPasswordPolicy"; 
                    Param = passPolicyId.ToString();
                    Disabled = !passwordPolicy.pwPolicyEnabled;
                    if (passwordPolicy.EnableAudit)
                    {
                        if (!isAudited)
                        {
                            NextScheduledTime = passwordPolicy.pwAuditTime;
                            if (passwordPolicy.pwAuditInterval == (int)AuditIntervalType.AUDIT_ONCEONLY)
                            {
                                Interval = 1;
                                IntervalType = Scheduler.IntervalEnum.Never;
                            }

                            else
                            {
                                Interval = 1;
                                IntervalType = Scheduler.IntervalEnum.Day;

                            }
                        }
                        else
                        {
                            NextScheduledTime = DateTime.Now;
                            Interval = 1;
                            IntervalType = Scheduler.IntervalEnum.Never;
                        }
                        // A disabled policy overrides whichever interval was chosen above, so the
                        // saved event never fires on its own.
                        if (!passwordPolicy.pwPolicyEnabled)
                        {
                            IntervalType = Scheduler.IntervalEnum.NotRunning;
                        }
                        // A failed save is raised as InvalidOperationException only so the catch
                        // below logs it and returns -1. Any other exception reaches the caller.
                        if (!Save())
                            throw new System.InvalidOperationException();
                        if (created)
                            getScheduler().SetEventDisabled(EventName, Disabled);
                    }
                }

                // The ID is returned even when it is not positive or auditing is off and nothing
                // was saved; -1 means only that the save failed.
                return passPolicyId;
            }
            catch (System.InvalidOperationException e)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedPasswordPolicy.AddToPasswordQueue failed", e);
                return -1;
            }
        }
        /// <summary>
        /// Audits every printer in the list and reports how many were attempted and how many
        /// answered. An empty list returns zero for both.
        /// </summary>
        private void RunAuditCheck(
    List<PasswordPolicyPrinter> pwPrinters, out int devicesAttempted, out int devicesAnswered)
        {

            devicesAnswered = 0;
            devicesAttempted=0;

            int devicesAnsweredCount = 0;
            int devicesAttemptedCount = 0;

            VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Started  Password Policy Audit Task for {0} Printers " , pwPrinters.Count), logSource);

            CommunicationSystem comm = new CommunicationSystem();

            // The thread cap comes from the status-poll setting; under Parallel.ForEach a value of
            // -1 means no limit, and 0 makes ParallelOptions throw.
            ParallelOptions po = new ParallelOptions {  MaxDegreeOfParallelism = GS.gs_StatusPollMultiThreaded_NumberOfThreads
            };
            // Printers are audited concurrently, so both counters are changed only through
            // Interlocked; a plain ++ here could lose increments when two printers finish at once.
            Parallel.ForEach(pwPrinters, po,
                 (pwPrinter) =>
                 {
                     try
                     {
                        
                         // Each printer gets its own CommunicationSystem instead of sharing the
                         // one above, so no connection object is used by two threads at once.
                         if (ConfigSetManager.PasswordPolicyAudit(pwPrinter, new CommunicationSystem()))
                         {
                             System.Threading.Interlocked.Increment(ref devicesAnsweredCount);
                             VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Completed  Password Policy Audit for the Printer ID - {0}", pwPrinter.DeviceId), logSource);

                         }
                        // A printer whose audit throws skips this line and is counted in neither
                        // total, so devicesAttempted only counts audits that returned, whether or
                        // not the printer answered.
                        System.Threading.Interlocked.Increment(ref devicesAttemptedCount);
                     }
                     catch (NotSupportedException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (ArgumentException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (InvalidOperationException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (SqlException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (TargetInvocationException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (MethodAccessException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (MemberAccessException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (InvalidComObjectException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (COMException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (TypeLoadException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (IOException ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);
                     }
                     catch (Exception ex)
                     {
                         Logger.logError(string.Format("Password Policy Audit failed for  printer ID: {0}", pwPrinter), ex);
                         VerboseLogger.logVerboseError(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Password Policy Audit failed for  printer ID: {0} with Exception - {1}", pwPrinter.DeviceId, (ex.InnerException ?? ex).Message), logSource);

                     }
                 }
                 );
            devicesAnswered = devicesAnsweredCount;
            devicesAttempted = devicesAttemptedCount;           
            Logger.logInfo(string.Format("DevicesAnswered: {0} DevicesAttempted: {1}", devicesAnswered, devicesAttempted));
            VerboseLogger.logVerboseInfo(string.Format("SchedAuditPasswordPolicy -> RunAuditCheck - Comlpeted RunAuditCheck with DevicesAnswered - {0} & DevicesAttempted - {1}", devicesAnswered, devicesAttempted), logSource);
        }
        public void EnforcePasswordPolicy(int PWPolicyID)
        {
            CommunicationSystem comm = new CommunicationSystem();
            ReStartTask(PWPolicyID, comm);
        }
        /// <summary>
        /// Re-runs a policy on demand. The status 1 written here is the same Running value set in
        /// the scheduled path.
        /// </summary>
        public void ReStartTask(int passPolicyId, CommunicationSystem comm)
        {
            PasswordPolicyDataAccess dataAccess = new PasswordPolicyDataAccess();

            dataAccess.SetPasswordPolicyStatus(passPolicyId, 1); //set value of prpstatus as 1
            dataAccess.SetAuditStartTime(passPolicyId, DateTime.Now);

            dataAccess.DeletePasswordResultsByPolicyId(passPolicyId);
            List<PasswordPolicyPrinter> devices = dataAccess.GetSelectedDevicesByPolicyId(passPolicyId, true);

            string eventName = "PasswordPolicy-" + passPolicyId;
            Obrefen.Scheduler.BradaVia taskScheduler = this.getScheduler();
            // When the policy has no event yet, queuing it with isAudited true schedules a single
            // run now. Otherwise the existing event runs once without changing its schedule.
            if (!taskScheduler.EventExists(eventName))
                AddToPasswordQueue(passPolicyId, true);
            else
            taskScheduler.RunEventOnceWithoutSchedule(eventName);
        }
    }


}
