// EmbeddedFaxRuleService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EmbeddedFaxRuleService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string DocumentPath { get; set; }

        public bool DocumentPathIsReadOnly { get; set; }

        public bool DocumentPathIsSupported { get; set; }

        public string EmailAddress1 { get; set; }

        public bool EmailAddress1IsReadOnly { get; set; }

        public bool EmailAddress1IsSupported { get; set; }

        public string EmailAddress2 { get; set; }

        public bool EmailAddress2IsReadOnly { get; set; }

        public bool EmailAddress2IsSupported { get; set; }

        public string EmailAddress3 { get; set; }

        public bool EmailAddress3IsReadOnly { get; set; }

        public bool EmailAddress3IsSupported { get; set; }

        public string EmailAddress4 { get; set; }

        public bool EmailAddress4IsReadOnly { get; set; }

        public bool EmailAddress4IsSupported { get; set; }

        public string EmailAddress5 { get; set; }

        public bool EmailAddress5IsReadOnly { get; set; }

        public bool EmailAddress5IsSupported { get; set; }

        public string EmailAttachmentName { get; set; }

        public bool EmailAttachmentNameIsReadOnly { get; set; }

        public bool EmailAttachmentNameIsSupported { get; set; }

        public string EmailBody { get; set; }

        public bool EmailBodyIsReadOnly { get; set; }

        public bool EmailBodyIsSupported { get; set; }

        public string EmailFromAddress { get; set; }

        public bool EmailFromAddressIsReadOnly { get; set; }

        public bool EmailFromAddressIsSupported { get; set; }

        public string EmailFromName { get; set; }

        public bool EmailFromNameIsReadOnly { get; set; }

        public bool EmailFromNameIsSupported { get; set; }

        public bool EmailNotificationEnabled { get; set; }

        public bool EmailNotificationEnabledIsReadOnly { get; set; }

        public bool EmailNotificationEnabledIsSupported { get; set; }

        public string EmailSignature1 { get; set; }

        public bool EmailSignature1IsReadOnly { get; set; }

        public bool EmailSignature1IsSupported { get; set; }

        public string EmailSignature2 { get; set; }

        public bool EmailSignature2IsReadOnly { get; set; }

        public bool EmailSignature2IsSupported { get; set; }

        public string EmailSignature3 { get; set; }

        public bool EmailSignature3IsReadOnly { get; set; }

        public bool EmailSignature3IsSupported { get; set; }

        public string EmailSubject { get; set; }

        public bool EmailSubjectIsReadOnly { get; set; }

        public bool EmailSubjectIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FaxForwardingFileFormatType FileFormatType { get; set; }

        public bool FileFormatTypeIsReadOnly { get; set; }

        public bool FileFormatTypeIsSupported { get; set; }

        public string FileName { get; set; }

        public bool FileNameIsReadOnly { get; set; }

        public bool FileNameIsSupported { get; set; }

        public bool ForwardToEmailEnabled { get; set; }

        public bool ForwardToEmailEnabledIsReadOnly { get; set; }

        public bool ForwardToEmailEnabledIsSupported { get; set; }

        public bool ForwardToFileDestinationEnabled { get; set; }

        public bool ForwardToFileDestinationEnabledIsReadOnly { get; set; }

        public bool ForwardToFileDestinationEnabledIsSupported { get; set; }

        public string HostNameandPort { get; set; }

        public string IPV4AddressandPort { get; set; }

        public bool IPV4AddressandPortIsReadOnly { get; set; }

        public bool IPV4AddressandPortIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsReadOnly { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public string Name { get; set; }

        public bool NameIsReadOnly { get; set; }

        public bool NameIsSupported { get; set; }

        public string NotificationAddress { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public bool PasswordIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FaxForwardingPrintLocalCopy PrintLocalCopy { get; set; }

        public bool PrintLocalCopyIsReadOnly { get; set; }

        public bool PrintLocalCopyIsSupported { get; set; }

        public string Share { get; set; }

        public bool ShareIsReadOnly { get; set; }

        public bool ShareIsSupported { get; set; }
    }
}
