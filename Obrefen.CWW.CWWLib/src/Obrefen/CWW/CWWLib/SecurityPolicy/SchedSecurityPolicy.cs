using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using MimeZo.Services.API.Client;
using Constants = MimeZo.Services.API.Client.Constants;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Scheduler task that runs one security monitoring policy, with the policy ID carried as the
    /// task parameter.
    /// </summary>
    public class SchedSecurityPolicy : SchedulerEvent
    {
        #region Constructors
        /// <summary>
        /// Make the Scheduler available to the rest of the system.
        /// </summary>
        public SchedSecurityPolicy() : base(false)
        {
            // Only the parameterless constructor sets the log source; the other constructors leave
            // it as the base sets it.
            logSource = Constants.LogSource.OBREFEN_SERVICES_MANAGER;
            WakeUpEvent += SchedSecurityPolicy_WakeUpEvent;
        }

        /// <summary>
        /// <see cref="T:Obrefen.Scheduler.Scheduler"/>
        /// </summary>
        public SchedSecurityPolicy(GlobalSettings GS)
            : base(GS, false)
        {
            WakeUpEvent += SchedSecurityPolicy_WakeUpEvent;
        }

        /// <summary>
        /// <see cref="T:Obrefen.Scheduler.Scheduler"/>
        /// </summary>
        public SchedSecurityPolicy(GlobalSettings GS, int taskID)
            : base(GS, "SecurityMonitoringPolicy-" + taskID.ToString(), false)
        {
            WakeUpEvent += SchedSecurityPolicy_WakeUpEvent;
        }
        #endregion

        #region members

        #region FUNCTIONS

        /// <summary>
        /// Saves the scheduled task that runs the given security policy.
        /// </summary>
        /// <returns>1 on success, -1 on failure.</returns>
        public int AddToSecurityPolicyQueue(int policyId, bool enabled, DateTime nextScheduledTime, int runIntervalType, int interval)
        {
            try
            {
                if (policyId > 0)
                {
                    // Check for Creating the task
                    bool bNewTask = !Exists;

                    // The event name is built from the policy ID, so each policy maps to exactly
                    // one scheduled task.
                    EventName = "SecurityMonitoringPolicy-" + policyId.ToString();

                    ClassName = "SecurityPolicy.SchedSecurityPolicy";

                    // we're passing the policy ID as the Param.
                    Param = policyId.ToString();

                    Disabled = !enabled;
                    // Interval type 0 stores the SQL minimum date as the next run time, and
                    // interval and summary settings are left unchanged.
                    if (runIntervalType == 0)
                    {
                        IntervalType = (IntervalEnum)runIntervalType;
                        SqlDateTime sqlDateTime = SqlDateTime.MinValue;
                        NextScheduledTime = sqlDateTime.Value;
                    }
                    else
                    {
                        NextScheduledTime = nextScheduledTime;
                        IntervalType = (IntervalEnum)runIntervalType;
                        IncludeInSummary = false;
                        Interval = interval;
                    }

                    // scheduler saving.
                    if (!Save())
                    {
                        throw new InvalidOperationException();
                    }

                    // Actually for the new task's case we need to call
                    // setEventDisabled method in order to add the task
                    // into the task queue in memory. So we will only call
                    // setEventDisabled while we are dealing with create
                    // case so that we won't mess up the exist update case.
                    if (bNewTask)
                    {
                        // A new task is only added to the in-memory queue through this call; for
                        // updates it is skipped so the existing queued task is not disturbed.
                        getScheduler().SetEventDisabled(EventName, Disabled);
                    }
                }
                // A policy ID of zero or less saves nothing and still returns 1.
                return 1;
            }
            catch (SqlException sqlEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedSecurityPolicy.AddToSecurityPolicyQueue failed", sqlEx);
                return -1;
            }
            catch (InvalidOperationException polEx)
            {
                ErrorLog.getInstance().logError("CWWLib.SchedSecurityPolicy.AddToSecurityPolicyQueue failed", polEx);

                return -1;
            }
        }
        #endregion

        #region EVENTS
        /// <summary>
        ///Event handler of the scheduling events
        /// </summary>
        /// <param name="strParam">The policy ID.</param>
        private void SchedSecurityPolicy_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            // The out values stay zero and false on every path, including a successful run.
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            // Without the security monitoring licence the wake-up does nothing and logs nothing.
            if (AppFeatureBasedLicensing.IsLicensedForSecurityMonitoring())
            {
                int polId = -1;
                if (Int32.TryParse(strParam, out polId))
                {
                    VerboseLogger.logVerboseInfo(string.Format("**********************************************************************************************************************"), logSource);
                    VerboseLogger.logVerboseInfo(string.Format("SchedSecurityPolicy -> SchedSecurityPolicy_WakeUpEvent - Starting Security Policy Execution for the Policy ID - {0} ", polId), logSource);

                    SecurityPolicyManager manager = new SecurityPolicyManager();
                    manager.RunPolicy(polId);

                    VerboseLogger.logVerboseInfo(string.Format("SchedSecurityPolicy -> SchedSecurityPolicy_WakeUpEvent - Completed Security Policy Execution for the Policy ID - {0} ", polId), logSource);
                }
                else
                {
                    this.Logger.logError(string.Format("Security Policy failed to run.  Invalid policy ID: {0}", strParam));
                    // polId is logged here, but after a failed TryParse it has been reset to 0, so
                    // strParam holds the rejected text.
                    VerboseLogger.logVerboseInfo(string.Format("SchedSecurityPolicy ->SchedSecurityPolicy_WakeUpEvent - Failed Security Policy Execution for the Invalid Policy ID - {0} ", polId), logSource);
                }
            }
        }
        #endregion
        #endregion //members
    }
}
