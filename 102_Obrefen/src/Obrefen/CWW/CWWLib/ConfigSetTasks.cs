namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Configuration policies, kept as config-set tasks (a policy's id is its task id): the device
    /// management services' LibCommonService enforces one on demand through this class.
    /// </summary>
    public class ConfigSetTasks : Base
    {
        public ConfigSetTasks(IGlobalSettings GS) : base(GS)
        {
        }

        /// <summary>
        /// Marks the policy for force enforcement and runs its apply event (the one SchedConfigSet
        /// saved as "ConfigSetApply-" and the task id) once now.
        /// </summary>
        public void EnforcePolicy(int policyID)
        {
            new ConfigSetTasksDB(Dsn).UpdatePolicyForceEnforce(true, policyID);
            new SchedulerEvent(GS, "ConfigSetApply-" + policyID.ToString()).RunOnce();
        }

        /// <summary>
        /// Sets a task back to run (configSetTasks_SetReStartTask) and runs its apply event once now
        /// (the web page's Restart action on the selected tasks).
        /// </summary>
        public void ReStartTask(int taskID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            new ConfigSetTasksDB(Dsn).SetReStartTask(taskID);
            new SchedulerEvent(GS, "ConfigSetApply-" + taskID.ToString()).RunOnce();
        }

        /// <summary>
        /// Stops a running or pending task: its running and pending work is set to Stopped
        /// (configSetTasks_StopProcess; the web page's Stop action on the selected tasks).
        /// </summary>
        public int StopConfigSetTask(int taskID)
        {
            return new ConfigSetTasksDB(Dsn).StopConfigSetTasks(taskID, (int)ConfigSetTaskStatus.Running, (int)ConfigSetTaskStatus.Stopped, (int)ConfigSetTaskStatus.Pending);
        }
    }
}
