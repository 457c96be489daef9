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
    }
}
