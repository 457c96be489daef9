namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Error states are negative and Success is 0. NoModelFound and NoFinishers are positive.
    /// </summary>
    internal enum SetModelErrorStatus : int
    {
        Unknown = -1,
        ArugumentCount = -2,
        GettingWrapper = -3,
        GettingModel = -4,
        SettingModel = -5,
        OldVersion = -6,
        ApplyingProperties = -7,
        GettingFinishers = -8,
        SettingFinshers = -9,
        Success = 0,
        NoModelFound = 1,
        NoFinishers = 2
    }
}
