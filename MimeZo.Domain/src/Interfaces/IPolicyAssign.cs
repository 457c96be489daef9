using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for assigning printers to a policy, filtered by model and group.
    /// </summary>
    public interface IPolicyAssign
    {
        /// <summary>
        /// isExactModel decides how modelName is matched against printers.
        /// </summary>
        IList<Printer> GetPrinters(bool isExactModel, string modelName, List<int> groups, int policyId);

        /// <summary>
        /// Save selected printers in the policy.
        /// </summary>
        /// <param name="policyId">Id of the policy.</param>
        /// <param name="printerId">Id of the printers, which are going to asign to this policy.</param>
        void SaveSelectedPrinters(int policyId, int printerId);
        /// <summary>
        /// Supplies the model family list items that a policy can be bound to.
        /// </summary>
        List<ListItem> PopulateModelFamilies();
        List<int> GetModelFamiliesByPolicyId(int policyId);
    }
}
