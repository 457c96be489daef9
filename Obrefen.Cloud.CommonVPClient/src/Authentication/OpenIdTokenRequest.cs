using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class OpenIdTokenRequest : BasicRequest
    {
        /// <summary>
        /// Called for both grants: with an authorization code and verifier, or with a refresh token
        /// and a null verifier. The login service performs the exchange with the identity provider.
        /// </summary>
        public OpenIdTokenRequest(string grantTypeClaim, string grantTypeCodeClaim, string verifier, OktaApplication nativeApp)
            : base("POST", "CommonLoginService.svc/IssueOpenIdToken", false /*iscollection*/, new JsonSerializer())
        {
            // frontend app id
            ApplicationId = LocalUser.GetVirtualPrintApplicationId();
            var requestData = new OpenIdTokenRequestData
            {
                AccessTokenUri = nativeApp.AccessTokenUri,
                ClientId = nativeApp.ClientId,
                ClientSecret = nativeApp.EncryptedClientSecret,
                CodeVerifier = verifier,
                GrandType = grantTypeClaim,
                GrandTypeCode = grantTypeCodeClaim,
                RedirectUri = nativeApp.RedirectUri
            };
            Content = requestData;
        }
    }
}
