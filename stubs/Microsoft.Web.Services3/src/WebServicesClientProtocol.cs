// Stand-in for Web Services Enhancements 3.0 (Microsoft.Web.Services3), which is not served:
// the SOAP client base class its generated proxies derive from, the username token a password
// provider is handed. Calls go out as plain SOAP
// over HTTP through the framework's SoapHttpClientProtocol; no WS-Security headers are added.
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3
{
    public partial class WebServicesClientProtocol : SoapHttpClientProtocol
    {
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    /// <summary>A user name with its password, as WS-Security carries it.</summary>
    public partial class UsernameToken
    {
        public UsernameToken(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; private set; }
        public string Password { get; private set; }
    }
}

