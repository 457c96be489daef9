namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class GhostscriptDownloadRequest : BasicRequest
    {
        /// <summary>
        /// The token is sent as the TalriraAuth header.
        /// </summary>
        public GhostscriptDownloadRequest(string authenticationToken)
            : base("GET", "GhostscriptDownload", false, new JsonSerializer())
        {
            this.AuthenticationToken = authenticationToken;
        }
    }
}
