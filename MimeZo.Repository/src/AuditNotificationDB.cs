namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using MimeZo.Models;

    /// <summary>
    /// Repository for the audit notification settings of a policy; there is one notification per
    /// policy id.
    /// </summary>
    public class AuditNotificationDB : BaseDB
    {
        private IAuditNotificationDB oAuditNotificationDB;

        public AuditNotificationDB()
        {
            oAuditNotificationDB = GetDataAccessObject<IAuditNotificationDB>();
        }

        public void Save(AuditNotification model)
        {
            oAuditNotificationDB.Save(model);
        }

        public AuditNotification GetByPolicyId(int policyId)
        {
            return oAuditNotificationDB.GetByPolicyId(policyId);
        }

        public void DeleteByPolicyId(int policyId)
        {
            oAuditNotificationDB.DeleteByPolicyId(policyId);
        }
    }
}
