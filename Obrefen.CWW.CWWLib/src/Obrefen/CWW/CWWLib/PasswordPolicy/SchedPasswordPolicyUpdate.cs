using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.PasswordPolicy;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.Services.API.Client;
using Constants = MimeZo.Services.API.Client.Constants;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// Scheduler event that applies a password policy to its printers. The scheduler event name is
    /// "PasswordPolicyUpdate-" followed by the policy ID.
    /// </summary>
    public class SchedPasswordPolicyUpdate : SchedulerEvent
    {
        /// <summary>
        /// Constrctor
        /// </summary>
        public SchedPasswordPolicyUpdate() : base(false)
        {
            logSource = Constants.LogSource.PASSWORD_POLICY;
            base.WakeUpEvent += new wakeUpDelegate(SchedPasswordPolicyUpdate_WakeUpEvent);
        }
        public SchedPasswordPolicyUpdate(GlobalSettings GS) : base(GS, false)
        {
            logSource = Constants.LogSource.PASSWORD_POLICY;
            base.WakeUpEvent += new wakeUpDelegate(SchedPasswordPolicyUpdate_WakeUpEvent);
        }
        public SchedPasswordPolicyUpdate(GlobalSettings GS,int policyID)
            : base(GS, "PasswordPolicyUpdate-" + policyID.ToString(), false)
        {
            logSource = Constants.LogSource.PASSWORD_POLICY;
            base.WakeUpEvent += new wakeUpDelegate(SchedPasswordPolicyUpdate_WakeUpEvent);
        }

        /// <summary>
        /// The scheduler passes the policy ID in strParam. A value that does not parse is only
        /// logged, and the outputs stay at zero and false.
        /// </summary>
        public void SchedPasswordPolicyUpdate_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out Boolean success)
        {
            VerboseLogger.logVerboseInfo("**************************************************************************************************************************", logSource);
            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent : Started " ), logSource);

            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            // The fixed report ID used for the password audit email.
            Int32 passwordAuditReportID = 22; // Password Audit Report ID
            PasswordAuditReport passwordAuditReport = null;

            CommunicationSystem comm = new CommunicationSystem();
            Int32 paramPolicyID = -1;
            List<PasswordPolicyPrinter> pwPrinters = new List<PasswordPolicyPrinter>();
            PasswordPolicyDataAccess passwordPolicyDataAccess = new PasswordPolicyDataAccess();

            System.Diagnostics.Debugger.Log(1, "CentreWareWeb", "Password Policy Update Started");

            if (Int32.TryParse(strParam, out paramPolicyID))
            {
                PWPolicy pw_policy = passwordPolicyDataAccess.GetPolicyById(paramPolicyID);
                VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent : Completed GetPolicyById for Policy ID - {0} ", paramPolicyID), logSource);
                // A Stopped policy is skipped entirely: its status, times and results are left as
                // they are.
                if (pw_policy.pwPolicyStatus != PasswordEnums.PasswordPolicyStatus.Stopped)
                {

                    // Mark the policy Running and record its start time before any work begins. If
                    // one of the exceptions caught below occurs, the status is changed to Error.
                    passwordPolicyDataAccess.SetPasswordPolicyStatus(paramPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Running);
                    VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent : Policy Status updated to Running for Policy ID - {0} ", paramPolicyID), logSource);

                    pw_policy.updateStartTime = DateTime.Now;
                    passwordPolicyDataAccess.SetPolicyUpdateStartDate(pw_policy.updateStartTime, paramPolicyID);
                    VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent : Updated Policy Start Date for Policy ID - {0} ", paramPolicyID), logSource);

                    try
                    {
                        //Delete and Insert Policy by Device Groups If Policy is Bind With policy is Enabled
                        if (pw_policy.BindPolicyWithGroups)
                        {
                            // When the policy is bound to device groups, its printer list is
                            // rebuilt from those groups. This happens before the printers are read
                            // below, so the run uses the current group membership.
                            passwordPolicyDataAccess.DeletePolicyPrinters(pw_policy.pwPolicyID);
                            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed DeletePolicyPrinters if the Policy is Bind With Groups for the Policy ID - {0}", paramPolicyID), logSource);

                            List<int> groupids = passwordPolicyDataAccess.GetGroupsByPolicyId(pw_policy.pwPolicyID);
                            string groupid = "";
                            foreach (var item in groupids)
                            {
                                groupid = groupid + item + ",";
                            }
                            // Gives a comma-separated list, for example 3,7,9. If there are no
                            // groups, the list is empty.
                            groupid = groupid.TrimEnd(',');
                            passwordPolicyDataAccess.SetPrintersByGroupsAndPolicyId(groupid, pw_policy.pwPolicyID);
                            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed Set Printers for the Selected groups for the Policy ID - {0}", paramPolicyID), logSource);
                        }

                        // The previous results are removed before the run, so the stored results
                        // only ever cover the latest run.
                        passwordPolicyDataAccess.DeletePasswordResultsByPolicyId(paramPolicyID);
                        VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed Deleting Old results for the Policy ID - {0}", paramPolicyID), logSource);


                        // Retrieve list of assigned printers
                        pwPrinters = passwordPolicyDataAccess.GetSelectedDevicesByPolicyId(paramPolicyID, true);

                        VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed Getting Selected  Printers for the Policy ID - {0} with  {1} Printers ",paramPolicyID,pwPrinters.Count), logSource);

                        Logger.logInfo("Starting Password Update task " + strParam);
                        Param = strParam;
                        StartPasswordUpdate(pwPrinters, out devicesAttempted, out devicesAnswered, pw_policy);
                        // The status goes to Idle and the end time is recorded only after every
                        // printer has been processed. Failures on individual printers do not
                        // prevent this.
                        passwordPolicyDataAccess.SetPasswordPolicyStatus(pw_policy.pwPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Idle);
                        pw_policy.updateEndTime = (DateTime?)DateTime.Now;
                        passwordPolicyDataAccess.SetPolicyUpdateEndDate(Convert.ToDateTime(pw_policy.updateEndTime), pw_policy.pwPolicyID);
                        passwordPolicyDataAccess.UpdateEndDateForReport(pw_policy.pwPolicyName, pw_policy.updateStartTime, pw_policy.updateEndTime);

                        VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed Password Policy Status to Idle and Policy End Time for the Policy ID - {0} ", pw_policy.pwPolicyID), logSource);


                        if (pw_policy.emailNotificationEnabled)
                        {
                            // The audit report covers only this policy.
                            passwordAuditReport = new PasswordAuditReport(new List<Int32>() { pw_policy.pwPolicyID }, passwordAuditReportID, comm);
                            passwordAuditReport.Settings.IncludeAll();

                            passwordAuditReport.EmailPasswordAuditReport(pw_policy.pwPolicyID, true, comm);

                            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Completed sending Email Notification for the Policy ID - {0}", pw_policy.pwPolicyID), logSource);

                        }
                        // For policies with an interval of 0, the next run time is calculated here
                        // instead of by the scheduler. For example, an update time plus 7 update
                        // days gives a run one week after that update time.
                        if (pw_policy.pwUpdateInterval == 0)
                        {
                            DateTime nextPolicyRunTime = pw_policy.pwUpdateTime.AddDays(pw_policy.updateDays);
                            passwordPolicyDataAccess.SetNextUpdateTime(paramPolicyID, nextPolicyRunTime);
                            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Updated  Next Audit time for the Policy ID - {0}", pw_policy.pwPolicyID), logSource);
                        }
                    }
                    catch (ArgumentException argEx)
                    {
                        // Only these four exception types set Error. Any other exception
                        // propagates, and the status stays as set above.
                        passwordPolicyDataAccess.SetPasswordPolicyStatus(pw_policy.pwPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Error);
                        passwordPolicyDataAccess.SetPolicyUpdateEndDate(System.DateTime.Now, pw_policy.pwPolicyID);
                        Logger.logError("Password Policy Update failed.", argEx);
                    }
                    catch (FormatException fe)
                    {
                        passwordPolicyDataAccess.SetPasswordPolicyStatus(pw_policy.pwPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Error);
                        passwordPolicyDataAccess.SetPolicyUpdateEndDate(System.DateTime.Now, pw_policy.pwPolicyID);
                        Logger.logError("Password Policy Update failed.", fe);
                    }
                    catch (InvalidOperationException ioe)
                    {
                        passwordPolicyDataAccess.SetPasswordPolicyStatus(pw_policy.pwPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Error);
                        passwordPolicyDataAccess.SetPolicyUpdateEndDate(System.DateTime.Now, pw_policy.pwPolicyID);
                        Logger.logError("Password Policy Update failed.", ioe);
                    }
                    catch (InvalidCastException icaste)
                    {
                        passwordPolicyDataAccess.SetPasswordPolicyStatus(pw_policy.pwPolicyID, (int)PasswordEnums.PasswordPolicyStatus.Error);
                        passwordPolicyDataAccess.SetPolicyUpdateEndDate(System.DateTime.Now, pw_policy.pwPolicyID);
                        Logger.logError("Password Policy Update failed.", icaste);
                    }

                }
            }
            else
            {
                Logger.logError(String.Format("Password Policy Update failed to run.  Invalid policy ID: {0}", strParam));
                VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> SchedPasswordPolicyUpdate_WakeUpEvent - Password Policy Update failed to run.  Invalid policy ID - {0}", strParam), logSource);
            }
        }

        /// <summary>
        /// Creates or updates the scheduler event for a policy. Returns the policy ID, or -1 if
        /// saving fails.
        /// </summary>
        public int AddToPasswordUpdateQueue(Int32 passPolicyId, Boolean isEnforced)
        {
            PasswordPolicyDataAccess passwordPolicyDataAccess = new PasswordPolicyDataAccess();
            try
            {
                PWPolicy pw_policy = passwordPolicyDataAccess.GetPolicyById(passPolicyId);
                if (passPolicyId > 0)
                {
                    // This must be read before Save, which creates the event. The disabled flag is
                    // pushed to the scheduler only when the event is first created.
                    Boolean newEvent = !Exists;

                    EventName = "PasswordPolicyUpdate-" + passPolicyId.ToString();
                    ClassName = "PasswordPolicy.SchedPasswordPolicyUpdate";
                    Param = passPolicyId.ToString();
                    // A policy that is not enabled gets a disabled event.
                    Disabled = (pw_policy.pwPolicyEnabled) ? false : true;

                    // If EnableUpdate is off, nothing is saved and the ID is still returned.
                    if (pw_policy.EnableUpdate)
                    {
                        if (!isEnforced)
                        {
                            // An interval of 1 means daily. Any other value repeats every
                            // updateDays days, starting from the policy's update time.
                            NextScheduledTime = pw_policy.pwUpdateTime;
                            if (pw_policy.pwUpdateInterval == 1)
                            { // update daily
                                Interval = 1;
                                IntervalType = Obrefen.Scheduler.IntervalEnum.daily;

                            }
                            else
                            {
                                //Update after n days
                                Interval = pw_policy.updateDays;
                                IntervalType = Obrefen.Scheduler.IntervalEnum.absoluteDays;
                            }
                        }
                        else
                        {
                            // Enforcing a policy schedules it for now.
                            NextScheduledTime = System.DateTime.Now;
                            Interval = 1;
                            IntervalType = Obrefen.Scheduler.IntervalEnum.daily;
                        }
                        if (!pw_policy.pwPolicyEnabled)
                        {
                            // A disabled policy is saved with no repeat interval.
                            IntervalType = Obrefen.Scheduler.IntervalEnum.none;
                        }
                        if (!Save())
                            throw new InvalidOperationException();
                        else
                        {
                            if (newEvent)
                                getScheduler().SetEventDisabled(EventName, Disabled);
                        }
                    }
                }
                return passPolicyId;

            }
            catch (InvalidOperationException ioe)
            {
                ErrorLog.getInstance().logError("CWWLib.PasswordPolicy.SchedPasswordPolicyUpdate.AddToPasswordUpdateQueue failed", ioe);
                return -1;
            }
        }

        /// <summary>
        /// Assigns a new password to each printer and pushes it to the device. A failure on one
        /// printer is logged and the loop moves on to the next printer.
        /// </summary>
        private void StartPasswordUpdate(List<PasswordPolicyPrinter> pwPrinters, out int devicesAttempted, out int devicesAnswered,PWPolicy pw_policy)
        {

            VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> StartPasswordUpdate - Started  Password Policy Update Task for {0} Printers " , pwPrinters.Count), logSource);
            devicesAnswered = 0;
            devicesAttempted = 0;
            PasswordPolicyDataAccess passwordPolicyDataAccess = new PasswordPolicyDataAccess();
            RandomNumberGenerator rand = new RandomNumberGenerator();
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            // One start time is shared by every printer in this run, and it is passed along with
            // each device update.
            DateTime updateStartTime = DateTime.Now;
            CommunicationSystem comm = new CommunicationSystem();
            string assignedNewPasswordCommon = string.Empty;
            string assignedNewPasswordSpecific = string.Empty;

            if (pw_policy.pwSource == PasswordEnums.PasswordSource.SystemGenerated)
            {
                // One generated password is shared by all printers unless UniquePWEachDevice is
                // set. Passwords are stored and passed on in encrypted form only.
                assignedNewPasswordCommon = Common.Encrypt(rand.GenerateRandomPassword(pw_policy.pwLength, pw_policy.pwComplexity));
            }
            foreach (var pwPrinter in pwPrinters)
            {
                comm = new CommunicationSystem();

                try
                {
                    if (pw_policy.pwSource == PasswordEnums.PasswordSource.SystemGenerated)
                    {
                        string tmpNewPassword = assignedNewPasswordCommon;
                        if (pw_policy.UniquePWEachDevice)
                            tmpNewPassword = Common.Encrypt(rand.GenerateRandomPassword(pw_policy.pwLength, pw_policy.pwComplexity));
                        pwPrinter.AssignedCodeWord = tmpNewPassword;
                        // The last password assigned is written back to the policy.
                        passwordPolicyDataAccess.UpdatePolicyAssignedPassword(tmpNewPassword, pw_policy.pwPolicyID);
                    }
                    else
                    {
                        // Start again from the policy's base password for each printer, so the
                        // suffixes from one printer do not carry over to the next.
                        assignedNewPasswordSpecific = pw_policy.AssignednewPW;
                        if (pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.MACAddress ||
                            pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.MACAddressPlusDate)
                        {
                            string macaddress = deviceDB.getMACAddressByPrinterID(pwPrinter.DeviceId);
                            // The MAC address is appended only if the base does not already
                            // contain it. The comparison ignores case.
                            if (!Common.Decrypt(assignedNewPasswordSpecific).ToUpper().Contains(macaddress.ToUpper()))
                                assignedNewPasswordSpecific = Common.Encrypt(Common.Decrypt(assignedNewPasswordSpecific) + macaddress);
                            if (pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.MACAddressPlusDate)
                            {
                                // The date is added as eight digits in MMddyyyy order, with no
                                // separators, always in the invariant culture.
                                string date = DateTime.Now.ToString(@"MM/dd/yyyy", CultureInfo.InvariantCulture).Replace("/", "");
                                assignedNewPasswordSpecific = Common.Encrypt(Common.Decrypt(assignedNewPasswordSpecific) + date);
                            }
                        }
                        else if (pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.SerialNumber ||
                            pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.SerialNumberPlusDate)
                        {
                            // Same rule as the MAC address, using the trimmed serial number.
                            string serialnumber = passwordPolicyDataAccess.GetSerialNumberByPrinterID(pwPrinter.DeviceId).Trim();
                            if (!Common.Decrypt(assignedNewPasswordSpecific).ToUpper().Contains(serialnumber.ToUpper()))
                                assignedNewPasswordSpecific = Common.Encrypt(Common.Decrypt(assignedNewPasswordSpecific) + serialnumber);
                            if (pw_policy.UniquenessPattern == PasswordEnums.UniquePasswordPerDevice.SerialNumberPlusDate)
                            {
                                string date = DateTime.Now.ToString(@"MM/dd/yyyy", CultureInfo.InvariantCulture).Replace("/", "");
                                assignedNewPasswordSpecific = Common.Encrypt(Common.Decrypt(assignedNewPasswordSpecific) + date);
                            }
                        }
                        pwPrinter.AssignedCodeWord = assignedNewPasswordSpecific;
                    }
                    // Sends the password to the printer and records the result for this run.
                    ConfigSetManager.PasswordPolicyUpdate(pwPrinter, comm, updateStartTime, pw_policy.pwPolicyName);

                    VerboseLogger.logVerboseInfo(string.Format("SchedPasswordPolicyUpdate -> StartPasswordUpdate - Completed  Password Policy Update Task for {0} Printers - " , pwPrinters.Count), logSource);

                }
                catch (NotSupportedException nse)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), nse);
                }
                catch (ArgumentException ae)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), ae);
                }
                catch (InvalidOperationException ioe)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), ioe);
                }
                catch (SqlException sqle)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), sqle);
                }
                catch (TargetInvocationException tie)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), tie);
                }
                catch (MethodAccessException mae)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), mae);
                }
                catch (MemberAccessException mae)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), mae);
                }
                catch (InvalidComObjectException ico)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), ico);
                }
                catch (System.Runtime.InteropServices.COMException ce)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), ce);
                }
                catch (TypeLoadException tle)
                {
                    Logger.logError(string.Format("Password Policy Update failed for printer ID: {0}", pwPrinter), tle);
                }

            }

        }

        /// <summary>
        /// Runs the policy now instead of waiting for its schedule.
        /// </summary>
        public void EnforcePasswordPolicy(int passwordPolicyID)
        {
            CommunicationSystem comm = new CommunicationSystem();
            ReStartTask(passwordPolicyID, comm);
        }

        /// <summary>
        /// Re-run methods
        /// </summary>
        /// <param name="passPolicyId"></param>
        public void ReStartTask(int passPolicyId, CommunicationSystem comm)
        {
            PasswordPolicyDataAccess passwordPolicyDataAccess = new PasswordPolicyDataAccess();
            // Sets status code 1 and a start time before the run is queued.
            passwordPolicyDataAccess.SetPasswordPolicyStatus(passPolicyId, 1);

            passwordPolicyDataAccess.SetPolicyUpdateStartDate(System.DateTime.Now, passPolicyId);

            string policyEvent = "PasswordPolicyUpdate-" + passPolicyId;
            var scheduler = this.getScheduler();
            // If the policy has no scheduler event yet, create it in enforced mode, which
            // schedules it for now. Otherwise, run the existing event once without changing its
            // schedule.
            if (!scheduler.EventExists(policyEvent))
            {
                AddToPasswordUpdateQueue(passPolicyId, true);
            }
            else
                scheduler.RunEventOnceWithoutSchedule(policyEvent);
        }
    }
}
