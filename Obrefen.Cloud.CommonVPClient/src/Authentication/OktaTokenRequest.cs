using System.Net;
using System.Text;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Form-encoded POST to the token endpoint, used for both the authorization code and the
    /// refresh token grants.
    /// </summary>
    public class OktaTokenRequest : BasicRequest
    {
        private readonly string _grantTypeClaim;
        private readonly string _grantTypeCodeClaim;
        private readonly string _verifier;
        private readonly OktaApplication _nativeApp;


        /// <summary>
        /// The second claim must already be a complete "name=value" pair; it is inserted into the
        /// body unchanged.
        /// </summary>
        public OktaTokenRequest(string grantTypeClaim, string grantTypeCodeCliam, string verifier, OktaApplication nativeApp) : base("POST", string.Empty, false, null)
        {
            _grantTypeClaim = grantTypeClaim;
            _grantTypeCodeClaim = grantTypeCodeCliam;
            _verifier = verifier;
            _nativeApp = nativeApp;
        }
        protected override void SetHeaders(HttpWebRequest request)
        {
            request.Accept = "application/json";
            request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
            request.ContentType = "application/x-www-form-urlencoded";
        }

        /// <summary>
        /// The verifier is appended only when given, so refresh requests (null verifier) carry no
        /// code_verifier. Client id and redirect URI are escaped here; the claims are not.
        /// </summary>
        protected override void CreateContent(HttpWebRequest request)
        {
            //grant_type=authorization_code&client_id={clientId}&redirect_uri={redirectUri}&code={authorizationCode}
            //&code_verifier={code_verifier}

            var postData = $"{_grantTypeClaim}&client_id={System.Uri.EscapeDataString(_nativeApp.ClientId)}&redirect_uri={System.Uri.EscapeDataString(_nativeApp.RedirectUri)}&{_grantTypeCodeClaim}{(string.IsNullOrEmpty(_verifier) ? string.Empty : $"&code_verifier={_verifier}")}";

            var data = Encoding.UTF8.GetBytes(postData);

            // Content length is the UTF-8 byte count, set before the request stream is opened.
            request.ContentLength = data.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
