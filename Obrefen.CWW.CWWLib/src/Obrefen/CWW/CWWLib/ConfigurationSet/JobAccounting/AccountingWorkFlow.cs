using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>
    /// JobAccountingOpts' per-job-kind workflow values (CopyJobsValue, PrintJobsValue, ...): 0 captures
    /// usage, 1 pre-authorizes and captures usage, as the job accounting options control lists them.
    /// The display control shows the label of the stored value. (Member names from their labels.)
    /// </summary>
    public enum AccountingWorkFlow
    {
        [CwwEnumField("SDE_CAPTURE_USAGE")]
        CaptureUsage = 0,
        [CwwEnumField("SDE_PREAUTHORIZATION_CAPTURE_USAGE")]
        PreAuthorizationCaptureUsage = 1
    }

    /// <summary>JobAccountingOpts.NetworkAccountingValue: 0 none, 1 network accounting (same control).</summary>
    public enum AccountingMethod
    {
        [CwwEnumField("SDE_NONE")]
        None = 0,
        [CwwEnumField("SDE_NETWORK_ACCOUNTING")]
        NetworkAccounting = 1
    }
}
