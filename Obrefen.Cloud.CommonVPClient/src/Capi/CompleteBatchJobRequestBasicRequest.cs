namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts the print results of a released batch of jobs.
    /// </summary>
    public class CompleteBatchJobRequestBasicRequest : BasicRequest
    {
        public CompleteBatchJobRequestBasicRequest(BatchJobReleaseMessage message, string authenticationToken)
            : base("POST", "job/batch/complete/", false, new JsonSerializer())
        {
            Content = message;
            AuthenticationToken = authenticationToken;
        }
    }
}
