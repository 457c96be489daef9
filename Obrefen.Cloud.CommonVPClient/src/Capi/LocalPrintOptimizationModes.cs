namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Local print optimization as the user settings give it: off, direct print with the cloud as
    /// backup, or direct print only.
    /// </summary>
    public enum LocalPrintOptimizationModes
    {
        Disabled = 0,
        EnabledWithBackup = 1,
        EnabledWithoutBackup = 2
    }
}
