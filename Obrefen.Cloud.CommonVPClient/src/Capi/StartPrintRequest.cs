namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class StartPrintRequest : BasicRequest
    {
        /// <summary>
        /// Ids are concatenated into the path unencoded.
        /// </summary>
        public StartPrintRequest(string authenticationToken, string jobSessionId, string jobPartId) : base("POST", "job/printsessionpartstartvp/" + jobSessionId + "/" + jobPartId, false, new JsonSerializer())
        {
            this.AuthenticationToken = authenticationToken;
            // An empty body is still set, so the POST carries no content.
            Content = string.Empty;
        }
    }
}
