namespace Obrefen.Net.Mdt.MdtClientInterfaces
{
    /// <summary>
    /// The outcome of a request. A request is Running from its start and stays Running when
    /// every step succeeded, so Success and Ok name that same value; a failed step sets its own
    /// status.
    /// </summary>
    public enum MdtClientStatus
    {
        None = 0,
        Running = 1,
        Success = Running,
        Ok = Running,
        PingFailed,
        BeginSessionFailed,
        UploadFailed,
        GetSessionStatusFailed,
        CheckSumValidationFailed,
        CloseSessionFailed
    }
}
