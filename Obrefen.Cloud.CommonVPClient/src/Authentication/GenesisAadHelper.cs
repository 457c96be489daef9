using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Obrefen.Logging;
using Obrefen.Cloud.CommonVPClient.Capi;
using Newtonsoft.Json;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Gets OAuth tokens from Azure AD or Okta and maps them onto the parameters the authentication
    /// service requests. Also renews the service access token without user interaction.
    /// </summary>
    public static class GenesisAadHelper
    {
        /// <summary>
        /// Static and shared, so concurrent renewals overwrite each other's lookup result.
        /// </summary>
        private static AuthenticationResponse _authenticationResponse;
        public static async Task<IDictionary<string, string>> GetUiParams(AuthenticationResponse authResponse)
        {
            // Null when the response holds neither Azure AD nor Okta settings.
            var jop = OAuthFactory.Create(authResponse);
            if (jop == null)
            {
                ClientLogger.LogInfo(
                    $"GenesisAadHelper.GetUiParams: It is not OAuth authentication {JsonConvert.SerializeObject(authResponse)}",
                    "UserAuthentication"
                );
                return new Dictionary<string, string>();
            }
            var ssoToken = await jop.GetTokens();
            ClientLogger.LogInfo($"GetUiParams.GetToken: {ssoToken?.Count ?? 0}", "UserAuthentication");

            // A null token dictionary gives an empty result, which RenewAccessToken treats as a
            // failed renewal.
            return GetAadDictionary(ssoToken, authResponse.UIParamGroups);
        }

        public static async Task<string> RenewAccessToken(string currentToken)
        {
            // Stays empty if the lookup fails, is not OAuth, or gets no tokens, so callers must
            // test for an empty string rather than null.
            string newToken = string.Empty;
            var authenticationToken = new AuthenticationToken(currentToken);
            string emailAddress = authenticationToken .GetEmailAddress();
            ClientLogger.LogInfo($"authenticationToken.GetEmailAddress:" + emailAddress, "UserAuthentication");
            var authentication = new GenesisAuthentication(LocalUser.GetAuthenticationServiceUrl(), LocalUser.GetVirtualPrintApplicationId());
            _authenticationResponse = authentication.EmailLookup(emailAddress);
            // Switches the service's non_interactive parameter to silent mode before the token
            // request, so renewal never shows a prompt.
            FillInteractiveUIParameter(_authenticationResponse, false);
            ClientLogger.LogInfo($"authentication.EmailLookup:" + JsonConvert.SerializeObject(_authenticationResponse), "UserAuthentication");
            if (_authenticationResponse != null && _authenticationResponse.IsOAuth)
            {
                IDictionary<string, string> jo;
                var jop = await GetUiParams(_authenticationResponse);
                jo = jop;
                if (jo != null && jo.Count > 0)
                {
                    ClientLogger.LogInfo($"authentication.FinalStep:{jo.Count},{_authenticationResponse.ServiceURL}", "UserAuthentication");
                    // Exchanges the OAuth tokens with the authentication service for a new access
                    // token.
                    newToken = authentication.FinalStep(jo, _authenticationResponse.ServiceURL);
                }
                else
                {
                    ClientLogger.LogWarning("GenesisAadHelper.GetUiParams cannot renew access token", "UserAuthentication", null);
                }
            }
            
            if (!string.IsNullOrEmpty(newToken))
            {
                var jo = new AuthenticationToken(newToken);
                ClientLogger.LogInfo($@"AccessToken GenesisToken ExpiresOn:{jo.GetExpirationDate()} (Z)", "UserAuthentication");
            }
            return newToken;
        }

        private static IDictionary<string, string> GetAadDictionary(Dictionary<string, string> ssoToken, List<UIParamGroup> uiParamGroup)
        {
            var result = new Dictionary<string, string>();

            if (null != ssoToken)
            {
                foreach (var paramGroup in uiParamGroup)
                {
                    foreach (var uiParam in paramGroup.UIParams)
                    {
                        switch (uiParam.DictionaryName)
                        {
                            case "id_token":
                                {
                                    // The indexer throws KeyNotFoundException if the token source
                                    // gave no id_token. The same applies to access_token below.
                                    result.Add(uiParam.DictionaryName, ssoToken["id_token"]);
                                    break;
                                }
                            case "access_token":
                                {
                                    result.Add(uiParam.DictionaryName, ssoToken["access_token"]);
                                    break;
                                }
                            case "non_interactive":
                                {
                                    result.Add(uiParam.DictionaryName, uiParam.DictionaryValue);
                                    break;
                                }
                            // The username parameter is left out of the result entirely.
                            case "username":
                                {
                                    break;
                                }

                            default:
                                {
                                    result.Add(uiParam.DictionaryName, uiParam.DictionaryValue);
                                    break;
                                }
                        }
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Returns the first parameter across all groups whose name matches exactly, including
        /// case, or null if none matches.
        /// </summary>
        public static UIParam FindUiParameterByName(AuthenticationResponse authenticationResponse, string dictionaryName)
        {
            UIParam Non_Interactive = null;
            foreach (UIParamGroup Genesis_UI_Parameter_Group in authenticationResponse.UIParamGroups)
            {
                foreach (UIParam Genesis_UI_Parameter in Genesis_UI_Parameter_Group.UIParams)
                {
                    if (Genesis_UI_Parameter.DictionaryName == dictionaryName)
                    {
                        Non_Interactive = Genesis_UI_Parameter;
                        break;
                    }
                }
                if (Non_Interactive != null)
                {
                    break;
                }
            }
            return Non_Interactive;
        }

        public static void FillInteractiveUIParameter(AuthenticationResponse authenticationResponse, bool isInteractive)
        {
            ClientLogger.LogInfo($"[isInteractive={isInteractive}]", "UserAuthentication");
            if (authenticationResponse == null ||
                authenticationResponse.UIParamGroups == null ||
                authenticationResponse.UIParamGroups.Count == 0)
            {
                ClientLogger.LogInfo($"cannot fill parameter isInteracive due to empty UIParamGrous.[isInteractive={isInteractive}]", "UserAuthentication");
                return;
            }
            // Only the first group is searched, and the name is compared without regard to case,
            // unlike FindUiParameterByName.
            UIParam Non_Interactive = authenticationResponse.UIParamGroups[0].UIParams.FirstOrDefault(p => string.Compare(p.DictionaryName, "non_interactive", true) == 0);
            if (Non_Interactive == null)
            {
                ClientLogger.LogError($"cannot fill parameter isInteracive due to empty Non_Interactive UI parameter.[isInteractive={isInteractive}]", "UserAuthentication");
                return;
            }
            // This changes the response object in place, so everything that later reads the same
            // parameter sees the new value.
            Non_Interactive.DictionaryValue = isInteractive ? "0" : "1";  // 1: silent mode; 0: interactive mode;
        }
    }
}
