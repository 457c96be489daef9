using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Represents the structure of a security policy
    /// </summary>
    public class McafeeSecurityPolicy
    {
        /// <summary>
        /// Gets or sets the policy ID.
        /// </summary>
        /// <value>The policy ID.</value>
        public int PolicyID { get; set; }

        /// <summary>
        /// Gets or sets the name of the policy.
        /// </summary>
        /// <value>The name of the policy.</value>
        public string PolicyName { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the owner.
        /// </summary>
        /// <value>The owner.</value>
        public string Owner { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not McAfee monitoring is enabled.
        /// </summary>
        /// <value><c>true</c> if [mc afee monitoring enabled]; otherwise, <c>false</c>.</value>
        public bool McAfeeMonitoringEnabled { get; set; }

        /// <summary>
        /// Gets or sets the type of the security level.
        /// </summary>
        /// <value>The type of the security level.</value>
        public int SecurityLevelType { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not audit monitoring is enabled.
        /// </summary>
        /// <value><c>true</c> if [audit monitoring enabled]; otherwise, <c>false</c>.</value>
        public bool AuditMonitoringEnabled { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public string CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the updated date.
        /// </summary>
        /// <value>The updated date.</value>
        public string UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the updated by.
        /// </summary>
        /// <value>The updated by.</value>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the last McAfee event date.
        /// </summary>
        /// <value>The last McAfee event date.</value>
        public string LastMcAfeeEventDate { get; set; }

        /// <summary>
        /// Gets or sets the last audit start date.
        /// </summary>
        /// <value>The last audit start date.</value>
        public string LastAuditStartDate { get; set; }

        /// <summary>
        /// Gets or sets the last audit end date.
        /// </summary>
        /// <value>The last audit end date.</value>
        public string LastAuditEndDate { get; set; }

        /// <summary>
        /// Gets or sets the last run start date.
        /// </summary>
        /// <value>The last run start date.</value>
        public string LastRunStartDate { get; set; }

        /// <summary>
        /// Gets or sets the last run end date.
        /// </summary>
        /// <value>The last run end date.</value>
        public string LastRunEndDate { get; set; }

        /// <summary>
        /// Gets or sets the policy groups list.
        /// </summary>
        /// <value>The policy groups list.</value>
        public List<int> PolicyGroupsList { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not this instance is checked.
        /// </summary>
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Gets or sets the group ID.
        /// </summary>
        /// <value>The group ID.</value>
        public int GroupID { get; set; }

        /// <summary>
        /// Gets or sets the selected printers.
        /// </summary>
        /// <value>The selected printers.</value>
        public string selectedPrinters { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the policy is bound to groups.
        /// </summary>
        /// <value><c>true</c> if bind policy with groups; otherwise, <c>false</c>.</value>
        public bool BindPolicyWithGroups { get; set; }

        /// <summary>
        /// Gets or sets the registered server.
        /// </summary>
        /// <value>The registered server.</value>
        public string RegisteredServer { get; set; }
        /// <summary>
        /// Each new instance gets a fresh GUID unless a caller sets AdminAccessID.
        /// </summary>
        private System.Guid _AdminAccessID = System.Guid.NewGuid();

        /// <summary>
        /// Initializes a new instance of the <see cref="McafeeSecurityPolicy"/> class.
        /// </summary>
        public McafeeSecurityPolicy()
        {
            // Starts empty rather than null, so callers can add group IDs without a null check.
            PolicyGroupsList = new List<int>();
        }


        /// <summary>
        /// Gets or sets the count of devices in each policy
        /// </summary>
        /// <value>device count</value>
        public int DeviceCount { get; set; }


        /// <summary>
        /// Gets or sets the administrator access ID.
        /// </summary>
        /// <value>The administrator access ID.</value>
        public System.Guid AdminAccessID
        {
            get { return _AdminAccessID; }
            set { _AdminAccessID = value; }
        }


        /// <summary>
        /// Gets or sets the type of the automatic subject.
        /// </summary>
        /// <value>The type of the automatic subject.</value>
        public int AutomaticSubject { get; set; }

        /// <summary>
        /// Gets or sets the custom subject.
        /// </summary>
        /// <value>The custom subject.</value>
        public string CustomSubject { get; set; }

        /// <summary>
        /// Gets or sets the type of the custom body.
        /// </summary>
        /// <value>The type of the custom body.</value>
        public int CustomBodyType { get; set; }

        /// <summary>
        /// Gets or sets the custom body text.
        /// </summary>
        /// <value>The custom body text.</value>
        public string CustomBodyText { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the email notification is enabled.
        /// </summary>
        /// <value><c>true</c> if [email notification enabled]; otherwise, <c>false</c>.</value>
        public bool EmailNotificationEnabled { get; set; }

        /// <summary>
        /// Gets or sets the email addresses.
        /// </summary>
        /// <value>The email addresses.</value>
        public string EmailAddresses { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the result should be returned as an attachment.
        /// </summary>
        /// <value><c>true</c> if [result as attachment]; otherwise, <c>false</c>.</value>
        public bool ResultAsAttachment { get; set; }

        /// <summary>
        /// Gets or sets the attachment format for the result email.
        /// </summary>
        /// <value>The attachment format.</value>
        public EmailNotificationAttachmentFormat AttachmentFormat { get; set; }

        /// <summary>
        /// Gets or sets the type of the mc afee alert.
        /// </summary>
        /// <value>The type of the mc afee alert.</value>
        public int mcAfeeAlertType { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy prevents read operations.
        /// </summary>
        /// <value><c>true</c> if [mc afee read prevented]; otherwise, <c>false</c>.</value>
        public bool mcAfeeReadPrevented { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy prevents write operations.
        /// </summary>
        /// <value><c>true</c> if [mc afee write prevented]; otherwise, <c>false</c>.</value>
        public bool mcAfeeWritePrevented { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy prevents change operations.
        /// </summary>
        /// <value><c>true</c> if [mc afee change prevented]; otherwise, <c>false</c>.</value>
        public bool mcAfeeChangePrevented { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy prevents execute operations.
        /// </summary>
        /// <value><c>true</c> if [mc afee execute prevented]; otherwise, <c>false</c>.</value>
        public bool mcAfeeExecutePrevented { get; set; }

        /// <summary>
        /// Gets or sets the type of the audit alert.
        /// </summary>
        /// <value>The type of the audit alert.</value>
        public int auditAlertType { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy alerts on software updates.
        /// </summary>
        /// <value><c>true</c> if [audit software updated]; otherwise, <c>false</c>.</value>
        public bool auditSoftwareUpdated { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy alerts on security setting s changes.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [audit security settings chaged]; otherwise, <c>false</c>.
        /// </value>
        public bool auditSecuritySettingsChaged { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy alerts on failed login attempts.
        /// </summary>
        /// <value><c>true</c> if [audit login failed]; otherwise, <c>false</c>.</value>
        public bool auditLoginFailed { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the McAfee policy alerts on failed communication attempts.
        /// </summary>
        /// <value><c>true</c> if [audit communication failed]; otherwise, <c>false</c>.</value>
        public bool auditCommunicationFailed { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the policy is bound to groups.
        /// </summary>
        /// <value><c>true</c> if [groups enabled]; otherwise, <c>false</c>.</value>
        public bool GroupsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the pollicy is bound to a group.
        /// </summary>
        /// <value><c>true</c> if [filter enabled]; otherwise, <c>false</c>.</value>
        public bool FilterEnabled { get; set; }

        /// <summary>
        /// Gets or sets the policy status icon.
        /// </summary>
        /// <value>The policy status icon.</value>
        public string PolicyStatusIcon { get; set; }

        /// <summary>
        /// Gets or sets the policy status text.
        /// </summary>
        /// <value>The policy status text.</value>
        public string PolicyStatusText { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the SIEM server is enabled.
        /// </summary>
        /// <value><c>true</c> if [SIEM server enabled]; otherwise, <c>false</c>.</value>
        public bool SIEMServerEnabled { get; set; }

        /// <summary>
        /// Gets or sets the type of the SIEM solution.
        /// </summary>
        /// <value>The type of the SIEM solution.</value>
        public int SIEMSolution { get; set; }

        /// <summary>
        /// Gets or sets the format of the export file.
        /// </summary>
        /// <value>The format of the export file.</value>
        public int ExportFormat { get; set; }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public string Port { get; set; }

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>The token.</value>
        public string Token { get; set; }
    }
}
