// ConfigurationResult: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum ConfigurationResult
    {
        Matches,
        Success,
        Failure,
        NotSupported,
        NotCompliant,
        Failed,
        Cancelled,
        DeploymentNotStarted,
        DeployedAndVerified,
        DeployedButNotVerified,
        ApplySucceeded,
        csrLdapNoAuthChecked,
        SkippedByConfigSet,
        Passed,
        Error,
        NotApplicable,
        ConfigurationSuccessful,
        Successful,
        Fail,
        NotAvailable,
        Pass,
        FAILED,
        SUCCESS,
        SUCCESS_MINOR,
        Unknown,
        ConnectionFailed,
        Skipped,
        Unsupported,
        Unchanged,
        NotConfigured
    }
}
