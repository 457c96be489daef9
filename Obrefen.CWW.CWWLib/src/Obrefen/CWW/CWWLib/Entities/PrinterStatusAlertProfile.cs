namespace Obrefen.CWW.CWWLib.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Net.Mail;

    /// <summary>
    /// Describes the conditions and e-mail settings of a printer status alert
    /// </summary>
    public class PrinterStatusAlertProfile
    {
        /// <summary>
        /// Each new profile gets a fresh Guid; collections start empty so that callers can add to
        /// them without checking for null.
        /// </summary>
        public PrinterStatusAlertProfile()
        {
            this.AlertProfileGuid = Guid.NewGuid();
            this.DetailedAlertConditions = new List<AlertFilter>();
            this.EmailRecipients = new List<MailAddress>();
            this.EmailBodyType = EmailBodyTypes.Standard;
            this.EmailSubjectType = EmailSubjectTypes.Default;
            this.PrinterProperties = new List<string>();
            this.StatusAlertConditions = new List<PrinterStatusIDType>();
            // By default, the status, supply and detailed conditions are combined with AND.
            this.StatusSupplyAndDetailedAlertOperator = AlertFilterBusiness.AlertFilterOperator.AND;
            this.SupplyAlertConditions = new List<ExtendedSuppliesStatus>();
            this.ThresholdLeading = new TimeThreshold();
            this.ThresholdTrailing = new TimeThreshold();
        }

        public Guid AlertProfileGuid { get; set; }

        public List<AlertFilter> DetailedAlertConditions { get; set; }

        public List<MailAddress> EmailRecipients { get; set; }

        public string EmailBodyCustomText { get; set; }

        public EmailBodyTypes EmailBodyType { get; set; }

        public bool EmailSendEnabled { get; set; }

        public string EmailSubjectCustomText { get; set; }

        public EmailSubjectTypes EmailSubjectType { get; set; }

        public bool Enabled { get; set; }

        public int PrinterGroupID { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public List<string> PrinterProperties { get; set; }

        public List<PrinterStatusIDType> StatusAlertConditions { get; set; }

        public AlertFilterBusiness.AlertFilterOperator StatusSupplyAndDetailedAlertOperator { get; set; }

        public List<ExtendedSuppliesStatus> SupplyAlertConditions { get; set; }

        public TimeThreshold ThresholdLeading { get; set; }

        public TimeThreshold ThresholdTrailing { get; set; }
    }
}
