namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using MimeZo.Models;

    /// <summary>
    /// Repository for the schedule of a policy, which can be looked up by policy id or by task id.
    /// </summary>
    public class ScheduleTaskDB : BaseDB
    {
        private IScheduleTaskDB oScheduleTaskDB;

        public ScheduleTaskDB()
        {
            oScheduleTaskDB = GetDataAccessObject<IScheduleTaskDB>();
        }

        public void Save(ScheduleTask model)
        {
            oScheduleTaskDB.Save(model);
        }

        public ScheduleTask GetByPolicyId(int policyId)
        {
            return oScheduleTaskDB.GetByPolicyId(policyId);
        }

        public ScheduleTask GetByTaskId(int taskId)
        {
            return oScheduleTaskDB.GetByTaskId(taskId);
        }
    }
}
