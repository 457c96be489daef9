namespace Obrefen.Cloud.CommonVPClient.Task
{
    public class UserVPAzureIOTHubConnectionInfo
    {
        public bool ConnectToAzureIOTHub;

        public string AzureIOTHubConnectionString;

        /// <summary>
        /// Nullable, so a missing threshold can be told apart from zero.
        /// </summary>
        public int? PassThruUploadThreshold;

        public int RetentionDuration;

        public string RetentionType;
    }
}
