namespace MimeZo.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Repository.Interfaces;
    using MimeZo.Models;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Repository linking firmware policies to device groups.
    /// </summary>
    public class PolicyGroupsDB : BaseDB
    {
        private IPolicyGroupsDB oPolicyGroupsDB;

        public PolicyGroupsDB()
        {
            oPolicyGroupsDB = GetDataAccessObject<IPolicyGroupsDB>();
        }

        /// <summary>
        /// Each field is set only when the column is non-null and validates as an int; otherwise it
        /// keeps its default of 0.
        /// </summary>
        public PolicyGroups MapToModel(System.Data.IDataReader dr)
        {
            int valueInt;
            var oPolicyGroups = new PolicyGroups();

            if (dr["pupg_pufpID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueInt, dr["pupg_pufpID"].ToString()))
            {
                oPolicyGroups.PrinterUpgradeFirmwarePolicyId = valueInt;
            }

            if (dr["pupg_groupID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueInt, dr["pupg_groupID"].ToString()))
            {
                oPolicyGroups.GroupId = valueInt;
            }

            return oPolicyGroups;
        }

        public void Save(PolicyGroups policyGroups)
        {
            oPolicyGroupsDB.Save(policyGroups);
        }

        public IList<PolicyGroups> GetByPolicyId(int policyId)
        {
            return oPolicyGroupsDB.GetByPolicyId(policyId);
        }

        public void DeleteByPolicyId(int policyId)
        {
            oPolicyGroupsDB.DeleteByPolicyId(policyId);
        }

        /// <summary>
        /// Projects each group to its GroupId. Rethrowing with "throw ex" resets the stack trace to
        /// this method.
        /// </summary>
        public List<int> GetGroupListByPolicyId(int policyId)
        {
            try
            {
                return oPolicyGroupsDB.GetByPolicyId(policyId).Select(g => g.GroupId).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
