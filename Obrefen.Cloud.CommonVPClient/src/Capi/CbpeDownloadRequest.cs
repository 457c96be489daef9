/*
 * Builds an authenticated GET request for the CbpeDownload endpoint, which CheckCbpeInstall passes
 * to FileDownloadServiceProvider to fetch the CBPE package.
 */
namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class CbpeDownloadRequest : BasicRequest
    {
        public CbpeDownloadRequest(string authenticationToken) :
            base("GET",
                 "CbpeDownload", false, new JsonSerializer())
        {
            AuthenticationToken = authenticationToken;
        }
    }
}
