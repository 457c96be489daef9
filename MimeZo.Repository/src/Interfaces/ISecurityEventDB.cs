using System.Collections.Generic;
using System.Data;
using MimeZo.Models;
using MimeZo.Models.Home;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for security monitoring and audit, as MimeZo.Repository.SecurityEventDB calls it
    /// through BaseDB.GetDataAccessObject (the provider assembly MimeZo.Repository.Sql implements it).
    /// </summary>
    public interface ISecurityEventDB
    {
        SecurityEvent GetEventTypeCount(string macAddress, int mcafeeAuditFilter, int policyId);
        List<SecurityEvent> GetDeviceDetailedView(string macAddress, int mcafeeAuditFilter, DashboardFilters filters, int policyId);
        void AuditEvent(string eventIds, string auditEventIds, int auditDetermination, string auditDesc, string auditedBy);
        McafeeSecurityLastEvent GetMcafeeSecurityLastEvent();
        bool IsValidName(string policyName, int policyId);
        List<SecurityMonitoringPolicy> GetAllPolicies();
        int SaveSecurityPolicy(SecurityMonitoringPolicy securityPolicy);
        void SaveSchedule(ScheduleModel scheduleModel);
        IDataReader GetPolicyById(int policyId);
        IDataReader GetSchedulerByEventName(int policyId);
        IDataReader GetGroupByPolicyId(int policyId);
        void DeletePolicy(int policyId);
        IDataReader GetSelectedPrintersByPolicyId(int policyId);
        string GetConflictingPolicyNameByGroup(int groupID, int policyID);
        string GetConflictingPolicyNameByPrinter(int printerID, int policyID);
        void StopPolicy(int policyID);
        void UpdatePolicyStatus(int policyID, bool isEnabled, int intervalType, int interval, bool schedCurrentPolicy, string lastRunEndDate);
        IDataReader GetTrellixEventsCardDetails();
        HomeDeviceSecurityModel GetHomeDeviceSecurityInfo();
    }
}
