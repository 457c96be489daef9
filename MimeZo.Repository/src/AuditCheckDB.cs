using System.Collections.Generic;
using MimeZo.Models;
namespace MimeZo.Repository
{
    /// <summary>
    /// This class represens database function for AuditCheck table.
    /// </summary>
    public class AuditCheckDB : BaseDB
    {
        /// <summary>
        /// db class object
        /// </summary>
        Interfaces.IAuditCheckDB oAuditCheckDB;
         /// <summary>
        /// Constructor
        /// </summary>
        public AuditCheckDB()
        {
            // Audit check reads and writes go through this data-access object.
            oAuditCheckDB = GetDataAccessObject<Interfaces.IAuditCheckDB>();
        }
        /// <summary>
        /// This method is used to save the audit check item to database
        /// </summary>
        /// <param name="auditCheck">Audit check object</param>
        public void Save(AuditCheck auditCheck)
        {
            // Saves one audit check item per call.
            oAuditCheckDB.Save(auditCheck);
        }
        /// <summary>
        /// This metod is used to get the audit check item by policy id.
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>List of AuditCheck items</returns>
        public IList<AuditCheck> GetByPolicyId(int policyId)
        {
            return oAuditCheckDB.GetByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to delete the Audit check items by policy id.
        /// </summary>
        /// <param name="policyId">Policy id</param>
        public void DeleteByPolicyId(int policyId)
        {
            // Removes all audit checks stored for the policy.
            oAuditCheckDB.DeleteByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to update the device compliance status
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <param name="printerId">Printer Id</param>
        /// <param name="firmwareLevel">Firmware Level</param>
        /// <param name="isCompliant">compliant status</param>
        public void UpdateComplianceStatus(int policyId, int printerId, string firmwareLevel, bool isCompliant)
        {
            // Records the firmware level that was seen along with the compliant flag for one
            // printer under one policy.
            oAuditCheckDB.UpdateComplianceStatus(policyId, printerId, firmwareLevel, isCompliant);
        }
    }
}
