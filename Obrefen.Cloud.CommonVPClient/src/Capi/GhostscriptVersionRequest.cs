namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class GhostscriptVersionRequest : BasicRequest
    {
        public GhostscriptVersionRequest(string authenticationToken) :
            base("GET", "GhostscriptVersion", false, new JsonSerializer())
        {
            AuthenticationToken = authenticationToken;
        }
    }
}
