using System.Web.Mvc;
using MimeZo.Models.Devices;
using System.Configuration;

namespace MimeZo.Models
{
    /// <summary>
    /// E-mail settings for audit results, linked to a policy by PrinterUpgradeFirmwarePolicyId.
    /// </summary>
    public class AuditNotification
    {
        public int AuditNotificationId { get; set; }

        public int PrinterUpgradeFirmwarePolicyId { get; set; }

        public bool EmailNotificationEnabled { get; set; }

        public bool DevicesAreOutOfCompliance { get; set; }

        public string EmailAddresses { get; set; }

        public NotificationSubject AutomaticSubject { get; set; }

        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        public string CustomSubject { get; set; }

        public EmailCustomNoteType CustomBodyType { get; set; }

        /// <summary>
        /// AllowHtml lets this field through MVC request validation, so the body may contain
        /// markup.
        /// </summary>
        [AllowHtml]
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        [ConfigurationProperty("requestValidationMode", DefaultValue = "4.5")]
        public string CustomBodyText { get; set; }

        public EmailNotificationAttachmentFormat AttachmentFormat { get; set; }

        /// <summary>
        /// Results are attached by default unless this is turned off.
        /// </summary>
        public bool ResultAsAttachment { get; set; } = true;
    }
}
