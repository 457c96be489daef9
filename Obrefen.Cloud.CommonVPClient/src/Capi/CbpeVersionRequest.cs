/*
 * Builds an authenticated GET request for CbpeVersion, which IsCbpeInstallNeeded executes and
 * parses as a Version.
 */
namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class CbpeVersionRequest : BasicRequest
    {
        public CbpeVersionRequest(string authenticationToken) :
            base("GET",
                 "CbpeVersion", false, new JsonSerializer())
        {
            AuthenticationToken = authenticationToken;
        }
    }
}
