// WebServerDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class WebServerDefaultService
    {
        public bool CancelJobButton { get; set; }

        public bool CancelJobButtonIsReadOnly { get; set; }

        public bool CancelJobButtonIsSupported { get; set; }

        public bool CommandDownload { get; set; }

        public bool CommandDownloadIsReadOnly { get; set; }

        public bool CommandDownloadIsSupported { get; set; }

        public bool CommandInvoke { get; set; }

        public bool CommandInvokeIsReadOnly { get; set; }

        public bool CommandInvokeIsSupported { get; set; }

        public bool CommandLoadAndExecute { get; set; }

        public bool CommandLoadAndExecuteIsReadOnly { get; set; }

        public bool CommandLoadAndExecuteIsSupported { get; set; }

        public bool ContinueButton { get; set; }

        public bool ContinueButtonIsReadOnly { get; set; }

        public bool ContinueButtonIsSupported { get; set; }

        public bool GoButton { get; set; }

        public bool GoButtonIsReadOnly { get; set; }

        public bool GoButtonIsSupported { get; set; }

        public bool IncomingMail { get; set; }

        public bool IncomingMailIsReadOnly { get; set; }

        public bool IncomingMailIsSupported { get; set; }

        public bool OutgoingMail { get; set; }

        public bool OutgoingMailIsReadOnly { get; set; }

        public bool OutgoingMailIsSupported { get; set; }

        public bool PrintServices { get; set; }

        public bool PrintServicesIsReadOnly { get; set; }

        public bool PrintServicesIsSupported { get; set; }
    }
}
