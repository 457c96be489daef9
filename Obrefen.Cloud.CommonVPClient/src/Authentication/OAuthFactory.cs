using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class OAuthFactory
    {
        /// <summary>
        /// Azure AD takes priority when both Azure AD and Okta settings are present. Returns null
        /// for a null response or one with neither, so callers must check the result.
        /// </summary>
        public static IOAuth Create(AuthenticationResponse authenticationResponse)
        {
            IOAuth oauth = null;
            if (authenticationResponse != null)
            {
                if (authenticationResponse.AzureActiveDirectoryResponse != null)
                {
                    return new ActiveDirectoryHelper(authenticationResponse.AzureActiveDirectoryResponse);
                }
                else if (authenticationResponse.OktaAuthorizationServer != null)
                {
                    return new OpenIdAuthentication(authenticationResponse.OktaAuthorizationServer, authenticationResponse.GetEmail());
                }
            }

            return oauth;
        }
    }
}
