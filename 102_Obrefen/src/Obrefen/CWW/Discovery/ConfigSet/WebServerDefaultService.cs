// GENERATED-SKELETON
// WebServerDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum WebServerDefaultService
    {
        OutgoingMailIsReadOnly,
        OutgoingMail,
        IncomingMailIsReadOnly,
        IncomingMail,
        CancelJobButtonIsReadOnly,
        CancelJobButton,
        GoButtonIsReadOnly,
        GoButton,
        CommandInvokeIsReadOnly,
        CommandInvoke,
        CommandDownloadIsReadOnly,
        CommandDownload,
        ContinueButtonIsReadOnly,
        ContinueButton,
        PrintServicesIsReadOnly,
        PrintServices,
        CommandLoadAndExecuteIsReadOnly,
        CommandLoadAndExecute,
        CancelJobButtonIsSupported,
        CommandDownloadIsSupported,
        CommandInvokeIsSupported,
        CommandLoadAndExecuteIsSupported,
        ContinueButtonIsSupported,
        GoButtonIsSupported,
        IncomingMailIsSupported,
        OutgoingMailIsSupported,
        PrintServicesIsSupported
    }
}
