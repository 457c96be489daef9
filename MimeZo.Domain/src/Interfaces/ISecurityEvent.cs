using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Models.Home;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for SecurityEvent
    /// This interface will provids all neccessary method for SecurityEvent
    /// </summary>
    public interface ISecurityEvent
    {
        /// <summary>
        /// Fetches the count for each of the event category.
        /// </summary>
        /// <param name="macAddress">Mac Address of the printer.</param>
        /// <param name="mcafeeAuditFilter">McAfeeAuditFilter to filter the events. <see cref="McAfeeAuditFilter"/>.</param>
        /// <param name="policyId">policyId is the policy id of selected device.</param>
        /// <returns>Returns each of the event category count.</returns>
        SecurityEvent GetEventTypeCount(string macAddress, int mcafeeAuditFilter, int policyId);

        /// <summary>
        /// Fetches Detailed view of the devices that have security events present in the database.
        /// </summary>
        /// <param name="macAddress">Mac Address of the printer.</param>
        /// <param name="mcafeeAuditFilter">McAfeeAuditFilter to filter the events. <see cref="McAfeeAuditFilter"/>.</param>
        /// <param name="filters">Filters the dashboard on the basis of group, printer serial number, model.</param>
        /// <param name="policyId">policyId is the policy id of selected device.</param>
        /// <returns>List of printers that has events.</returns>
        IList<SecurityEvent> GetDeviceDetailedView(string macAddress, int mcafeeAuditFilter, DashboardFilters filters, int policyId);

        /// <summary>
        /// Audits the security events for a device.
        /// </summary>
        /// <param name="eventIds">Commma separated event ids.</param>
        /// <param name="AuditEventIds">Event IDs already audited</param>
        /// <param name="auditDetermination">Audit determination value.</param>
        /// <param name="auditDesc">Audit description.</param>
        /// <param name="auditedBy">Users User name.</param>
        void AuditEvent(string eventIds, string AuditEventIds, int auditDetermination, string auditDesc, string auditedBy);

        /// <summary>
        /// Gets McafeeSecurity Details.
        /// </summary>
        /// <returns>Returns policy id and last event.</returns>
        McafeeSecurityLastEvent GetMcafeeSecurityLastEvent();
        /// <summary>
        /// Gets policies name check if the name is valid or not
        /// </summary>
        bool IsValidName(string policyName, int policyId);
        /// <summary>
        /// From here down the methods manage security monitoring policies, with the same shape as
        /// IPolicy.
        /// </summary>
        IList<SecurityMonitoringPolicy> GetAllPolicies();
        int SaveSecurityPolicy(SecurityMonitoringPolicy securityPolicy);
        /// <summary>
        /// The schedule is saved apart from the policy, and GetSchedulerByEventName reads it back
        /// by policy id.
        /// </summary>
        void SaveSchedule(ScheduleModel scheduleModel);
        /// <summary>
        /// The ids come as one string, so several policies can be deleted at once.
        /// </summary>
        void DeletePolicy(string Ids);
        SecurityMonitoringPolicy GetPolicyById(int policyId);
        IList<Printers> GetPrinters(List<int> groups, int policyId);
        ScheduleModel GetSchedulerByEventName(int policyId);
        /// <summary>
        /// Returns the name of another policy that already covers the group; policyID lets the
        /// current policy be left out.
        /// </summary>
        string GetConflictingPolicyNameByGroup(int groupID, int policyID);
        /// <summary>
        /// Same check as the group version, applied to a single printer.
        /// </summary>
        string GetConflictingPolicyNameByPrinter(int printerID, int policyID);

        void StopPolicy(string PolicyIds);
        /// <summary>
        /// This method will check the server connection and return the status
        /// </summary>
        bool pingServer(string Server, int Port, SIEMSolutionType siemSolutionType, out string Message);

        /// <summary>
        /// Unlike the IPolicy version, this one also takes a last run end date as a string.
        /// </summary>
        void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy, string lastRunEndDate);

        /// <summary>
        /// Builds the same home security model type as GetHomeDeviceSecurityInfo, but for the
        /// Trellix events card.
        /// </summary>
        HomeDeviceSecurityModel GetTrellixEventsCardDetails();

        /// <summary>
        /// Get Home Device Security Information
        /// </summary>
        HomeDeviceSecurityModel GetHomeDeviceSecurityInfo();
    }
}
