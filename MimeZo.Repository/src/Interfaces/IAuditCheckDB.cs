using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for AuditCheckDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.AuditCheckDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IAuditCheckDB
    {
        List<AuditCheck> GetByPolicyId(int policyId);
        void Save(AuditCheck model);
        void DeleteByPolicyId(int policyId);
        void UpdateComplianceStatus(int policyId, int printerId, string firmwareLevel, bool isCompliant);
    }
}
