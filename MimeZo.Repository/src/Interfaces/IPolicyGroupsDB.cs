using MimeZo.Models;
using MimeZo.Models.Devices;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for PolicyGroupsDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.PolicyGroupsDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPolicyGroupsDB
    {
        List<PolicyGroups> GetByPolicyId(int policyId);
        void DeleteByPolicyId(int policyId);
        void Save(PolicyGroups model);
        int SaveGroup(GroupDetails groupdetails);
    }
}
