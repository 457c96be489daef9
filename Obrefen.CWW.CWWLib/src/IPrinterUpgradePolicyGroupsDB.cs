namespace Obrefen.CWW.CWWLib
{
    using System.Collections.Generic;

    /// <summary>
    /// Data-access contract for the groups assigned to an upgrade policy.
    /// </summary>
    internal interface IPrinterUpgradePolicyGroupsDB
    {
        /// <summary>
        /// Returns a plain list of group IDs for the policy.
        /// </summary>
        List<int> GetByPolicyId(int policyId);
    }
}
