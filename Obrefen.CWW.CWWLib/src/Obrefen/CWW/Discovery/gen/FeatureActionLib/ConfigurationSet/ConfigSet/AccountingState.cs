// AccountingState: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers (the job accounting options control), with only the members they use.
namespace Obrefen.CWW.Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet
{
    /// <summary>A device's job-accounting state (JobAccountingOpts.State): device-based accounting may be
    /// chosen only in OkConfig, DifferentConfig or NothingToApply; nothing read from the device is NotConfigured.</summary>
    public enum AccountingState
    {
        NotConfigured,
        OkConfig,
        DifferentConfig,
        NothingToApply
    }
}
