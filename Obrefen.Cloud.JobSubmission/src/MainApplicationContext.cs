namespace Obrefen.Cloud.JobSubmission
{
    /// <summary>
    /// The job submission application's shared names.
    /// </summary>
    public static class MainApplicationContext
    {
        /// <summary>
        /// The cloud service's name as shown to the user.
        /// </summary>
        public static string ObrefenCloudServicesName
        {
            get { return CommonVPClient.Properties.Strings.SDE_OBREFEN_WORKPLACE_CLOUD8; }
        }
    }
}
