using MimeZo.Models;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for ScheduleTaskDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.ScheduleTaskDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IScheduleTaskDB
    {
        void Save(ScheduleTask model);
        ScheduleTask GetByPolicyId(int policyId);
        ScheduleTask GetByTaskId(int taskId);
    }
}
