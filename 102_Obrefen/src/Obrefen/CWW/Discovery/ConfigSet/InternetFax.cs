// GENERATED-SKELETON
// InternetFax: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class InternetFax
    {
        public InternetFax() { }

        public InternetFax(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }

        public bool AcceptEmailWithNoAttachmentEnabled { get; set; }

        public string AcceptEmailWithNoAttachmentValue { get; set; }

        public bool AcceptedAttachmentsEnabled { get; set; }

        public string AcceptedAttachmentsValue { get; set; }

        public bool AcknowledgeReportEnabled { get; set; }

        public string AcknowledgeReportValue { get; set; }

        public bool ActivityReportEnabled { get; set; }

        public string ActivityReportValue { get; set; }

        public void Copy()
        {
            throw new NotImplementedException();
        }

        public bool DeliveryConfirmationTimeoutEnabled { get; set; }

        public string DeliveryConfirmationTimeoutValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmailSetting EmailSetting { get; set; }

        public bool FileNameExtensionsEnabled { get; set; }

        public string FileNameExtensionsValue { get; set; }

        public Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.ImageSetting ImageSetting { get; set; }

        public System.Guid InternetFaxID { get; set; }

        public bool PrintCoverSheetWithIncomingMessageEnabled { get; set; }

        public string PrintCoverSheetWithIncomingMessageValue { get; set; }

        public void Save()
        {
            throw new NotImplementedException();
        }

        public bool SendConfirmationReplyEnabled { get; set; }

        public string SendConfirmationReplyValue { get; set; }

        public bool StaplingEnabled { get; set; }

        public string StaplingValue { get; set; }

        public bool TwoSidedPrintingEnabled { get; set; }

        public string TwoSidedPrintingValue { get; set; }
    }
}
