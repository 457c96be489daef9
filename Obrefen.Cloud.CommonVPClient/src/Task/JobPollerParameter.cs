namespace Obrefen.Cloud.CommonVPClient.Task
{
    public class JobPollerParameter
    {
        public string AuthenticationToken { get; set; }

        public string CloudWebServiceUrl { get; set; }

        public string JobPath { get; set; }

        /// <summary>
        /// Passed to the job poller unchanged from the dispatcher settings.
        /// </summary>
        public bool DirectPrintEnabled { get; set; }
    }
}
