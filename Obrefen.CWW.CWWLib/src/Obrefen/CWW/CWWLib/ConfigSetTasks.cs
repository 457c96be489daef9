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

        /// <summary>Every stored policy (task) with its id, name and built-in marker (the report settings page's policy list).</summary>
        public System.Collections.Generic.List<Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTaskBase> GetAll()
        {
            System.Collections.Generic.List<Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTaskBase> tasks = new System.Collections.Generic.List<Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTaskBase>();
            using (System.Data.IDataReader reader = new ConfigSetTasksDB(Dsn).GetAll())
            {
                while (reader.Read())
                {
                    Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTaskBase task = new Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTaskBase();
                    task.cst_id = getDBInt32(reader, "cst_id");
                    task.cst_name = getDBString(reader, "cst_name");
                    task.cst_DefaultType = getDBInt32(reader, "cst_DefaultType");
                    tasks.Add(task);
                }
            }
            return tasks;
        }
    }
}
