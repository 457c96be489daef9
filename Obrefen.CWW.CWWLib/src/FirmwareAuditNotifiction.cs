namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain data holder for firmware audit email notification settings of one policy.
    /// </summary>
    public class FirmwareAuditNotifiction
    {
        public int AuditNotificationId { get; set; }
        public int PrinterUpgradeFirmwarePolicyId { get; set; }

        public bool DevicesAreOutOfCompliance { get; set; }

        public string EmailAddresses { get; set; }

        /// <summary>
        /// Subject and body kinds are stored as ints; their meanings are not defined here.
        /// </summary>
        public int AutomaticSubject { get; set; }
        public string CustomSubject { get; set; }

        public int CustomBodyType { get; set; }
        public string CustomBodyText { get; set; }

        public bool ResultAsAttachment { get; set; }
        public int AttachmentFormat { get; set; }

        public bool EmailNotificationEnabled { get; set; }
    }
}
