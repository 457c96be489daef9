using MimeZo.Models;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for AuditNotificationDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.AuditNotificationDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IAuditNotificationDB
    {
        void Save(AuditNotification model);
        AuditNotification GetByPolicyId(int policyId);
        void DeleteByPolicyId(int policyId);
    }
}
