using System;
using System.Collections.Generic;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Gets the SAML response through an embedded browser and turns the service's requested UI
    /// parameters into the values sent back for the next authentication step.
    /// </summary>
    public static class GenesisSamlHelper
    {
        private const string SAML_KEY_SAML_RESPONSE = "SAMLResponse";

        public static IDictionary<string, string> GetUiParams(AuthenticationResponse authResponse, XmlFile.CompanyLookup companyLookup)
        {
            IDictionary<string, string> samlResponse = null;

            // Legacy company lookups use the older browser form; every other company goes through
            // the WebView2 form.
            if (XmlFile.CompanyLookup.IsLegacy(companyLookup))
            {
                samlResponse = GetSamlResponse(authResponse);
            }
            else
            {
                samlResponse = GetSamlResponseWithWebView2(authResponse);
            }

            // A null SAML response gives an empty dictionary here, which callers can treat as a
            // cancelled or failed sign-in.
            return GetUiParams(authResponse, samlResponse);
        }

        private static IDictionary<string, string> GetSamlResponse(AuthenticationResponse authResponse)
        {
            IDictionary<string, string> samlResponse = null;

            Action runBrowserFormAction = () =>
            {
                //the dialog needs to be run from the context of the STA thread
                using (SamlAuthForm form = new SamlAuthForm(authResponse.SamlAuthRequest))
                {
                    // The SSO request is started before the dialog opens, so the form already
                    // shows the identity provider's page when it appears.
                    form.InitiateSSO();
                    var dialogResult = form.ShowDialog();
                    // Read after the dialog closes and before the form is disposed; it stays null
                    // if the form never captured a response.
                    samlResponse = form.SamlResponse;
                }
            };

            // The browser form runs through the launcher rather than on the caller's thread, and
            // Launch is expected to return only after the action finishes, because samlResponse is
            // read straight afterwards.
            var uiLauncher = new WebUILauncher(runBrowserFormAction);
            uiLauncher.Launch();

            return samlResponse;
        }

        private static IDictionary<string, string> GetUiParams(AuthenticationResponse authResponse, IDictionary<string, string> samlResponse)
        {
            var result = new Dictionary<string, string>();

            // No response means nothing to submit, so no parameter is filled, not even the ones
            // that have fixed values.
            if (null == samlResponse)
            {
                return result;
            }

            foreach (var uiParamGroup in authResponse.UIParamGroups)
            {
                foreach (var uiParam in uiParamGroup.UIParams)
                {
                    // Only "saml_response" takes a captured value; every other parameter is echoed
                    // back with the value the service sent. A name repeated across groups makes
                    // Add throw.
                    switch (uiParam.DictionaryName)
                    {
                        case "saml_response":
                            {
                                result.Add(uiParam.DictionaryName, GetSamlResponseValue(SAML_KEY_SAML_RESPONSE, samlResponse));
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

            return result;
        }

        private static string GetSamlResponseValue(string samlKey, IDictionary<string, string> samlResponse)
        {
            // A missing key yields null, which is still added to the result, and the log shows
            // length 0. Only the length is logged, never the assertion itself.
            samlResponse.TryGetValue(samlKey, out var resultValue);
            ClientLogger.LogInfo($"SAML Response: key=[{samlKey}], length=[{resultValue?.Length ?? 0}]");
            return resultValue;
        }

        public static IDictionary<string, string> GetUiParamsSilently(AuthenticationResponse authResponse, XmlFile.CompanyLookup companyLookup)
        {
            // Starts empty rather than null, so a silent attempt that never assigns a value still
            // counts as a failure in the check below.
            IDictionary<string, string> samlResponse = new Dictionary<string, string>();

            Action runBrowserFormAction = null;

            if (XmlFile.CompanyLookup.IsLegacy(companyLookup))
            {
                runBrowserFormAction = () =>
                {
                    //the hidden browser needs to be run from the context of the STA thread
                    using (var form = new SamlAuthHeadless(authResponse.SamlAuthRequest))
                    {
                        samlResponse = form.AttemptSilentSSO();
                    }
                };
            }
            else
            {
                runBrowserFormAction = () =>
                {
                    // The WebView2 headless form gets null for its two extra arguments, and the
                    // silent attempt gets null as well.
                    using (var form = new SamlAuthHeadlessWebView2(authResponse.SamlAuthRequest, null, null))
                    {
                        samlResponse = form.AttemptSilentSSO(null);
                    }
                };
            }

            var uiLauncher = new WebUILauncher(runBrowserFormAction);
            uiLauncher.Launch();

            // Here the empty or null response itself is returned, not a new dictionary, so callers
            // get null back when the headless form returned null.
            if (null == samlResponse || samlResponse.Keys.Count == 0)
            {
                ClientLogger.LogInfo(
                    $"SAML - Failed to get saml response silently.[url={authResponse.SamlAuthRequest.IdpSsoUrl}]"
                );
                return samlResponse;
            }

            return GetUiParams(authResponse, samlResponse);
        }
        private static IDictionary<string, string> GetSamlResponseWithWebView2(Obrefen.Cloud.CommonVPClient.Capi.AuthenticationResponse authResponse)
        {
            IDictionary<string, string> samlResponse = new Dictionary<string, string>();
            Action runBrowserFormAction = () =>
            {
                //the dialog needs to be run from the context of the STA thread
                using (var form = new SamlAuthWebView2Form(authResponse.SamlAuthRequest))
                {
                    var dialogResult = form.ShowDialog();
                    samlResponse = form.SamlResponse;
                }
            };

            var uiLauncher = new WebUILauncher(runBrowserFormAction);
            uiLauncher.Launch();

            return samlResponse;
        }
    }
}
