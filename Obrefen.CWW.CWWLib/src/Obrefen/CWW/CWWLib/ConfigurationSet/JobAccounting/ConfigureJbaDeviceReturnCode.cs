namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>
    /// Values are numbered explicitly so stored or sent codes stay stable. Add new codes at the end
    /// rather than renumbering.
    /// </summary>
    public enum ConfigureJbaDeviceReturnCode
    {
        NoError = 0,
        NotSupportedByXDM = 1,
        JbaNotSupported = 2,
        JbaInitializationFailed = 3,
        SetAuthorizationUsersFailed = 4,
        PurgeAuthorizationUsersFailed = 5,
        UnexpectedError = 6,
        // the device validates off box against another server (job validation control); name from the web pages, number not among the files
        eOffBoxNOTValidatingServer = 7
    }
}
