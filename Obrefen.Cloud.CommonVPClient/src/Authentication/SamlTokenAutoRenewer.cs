using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;
using System;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Helper class that automatically renews the saml token
    /// </summary>
    public class SamlTokenAutoRenewer
    {
        private readonly GenesisAuthentication _genesisAuthentication;
        private CompanyLookup _companyLookup;
        private AuthenticationResponse _authResponse;


        /// <summary>
        /// Create Saml token auto renewer
        /// </summary>
        /// <param name="authenticationServiceUrl">Authentication service URL</param>
        public SamlTokenAutoRenewer(string authenticationServiceUrl, Guid applicationId)
        {
            _genesisAuthentication = new GenesisAuthentication(authenticationServiceUrl, applicationId);
        }

        /// <summary>
        /// Renews the saml token. 
        /// </summary>
        /// <returns>Genesis token</returns>
        public string Renew()
        {
            try
            {
                LoadCompanyLookup();
                // A company code takes precedence over a domain, and the domain is still passed
                // along with it.
                if (!string.IsNullOrWhiteSpace(_companyLookup?.CompanyCode))
                {
                    Logger.LogInfo($"Company code is configured. CompanyCode=[{_companyLookup.CompanyCode}].  Domain=[{_companyLookup.Domain}]");
                    _authResponse = _genesisAuthentication.GetAuthenticationDetailsByCompanyCode(_companyLookup.CompanyCode, _companyLookup.Domain);
                }
                else if (!string.IsNullOrWhiteSpace(_companyLookup?.Domain))
                {
                    Logger.LogInfo($"Domain is configured.  Domain=[{_companyLookup.Domain}]");
                    _authResponse = _genesisAuthentication.GetAuthenticationDetailsByDomain(_companyLookup.Domain);
                }
                else
                {
                    Logger.LogInfo("There is no company code or domain configured for SAML");
                    return string.Empty;
                }

                if (_authResponse == null)
                {
                    Logger.LogInfo("There is no authentication response to renew SAML token");
                    return string.Empty;
                }

                // Without a usable SAML request, an empty token is returned instead of attempting
                // SSO.
                if (!CanDoSaml())
                {
                    return string.Empty;
                }

                return GetGenesisTokenFromSaml();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, $"Failed to renew token with Saml. CompanyCode=[{_companyLookup?.CompanyCode}].  Domain=[{_companyLookup?.Domain}]");
                return string.Empty;
            }
        }

        private string GetGenesisTokenFromSaml()
        {
            GenesisAadHelper.FillInteractiveUIParameter(_authResponse, false);

            IDictionary<string, string> samlResponse = GenesisSamlHelper.GetUiParamsSilently(_authResponse, _companyLookup);

            // A null or empty response, such as after the silent wait times out, returns an empty
            // token without calling FinalStep.
            if (samlResponse == null || samlResponse.Keys.Count == 0)
            {
                Logger.LogInfo($"There is no Saml response:[company={_companyLookup}]");
                return string.Empty;
            }
            return _genesisAuthentication.FinalStep(samlResponse, _authResponse.ServiceURL);
        }

        /// <summary>
        /// Only the HTTP-Redirect binding, with both the IdP SSO URL and the ACS endpoint set,
        /// passes. Each failed check logs and returns false.
        /// </summary>
        private bool CanDoSaml()
        {
            if (_authResponse?.SamlAuthRequest == null)
            {
                Logger.LogInfo($"SamlAuthRequest is null:[company={_companyLookup}]");
                return false;
            }

            if (_authResponse.SamlAuthRequest.IdpSsoBinding != SamlBinding.HttpRedirect)
            {
                Logger.LogError($"Unsupported SAML IDP SSO Binding:{_authResponse.SamlAuthRequest.IdpSsoBinding}.  Falling back to standard login.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(_authResponse.SamlAuthRequest.IdpSsoUrl))
            {
                Logger.LogError($"There is no IdpSsoUrl:[company={_companyLookup}].  Falling back to standard login.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(_authResponse.SamlAuthRequest.SpAcsEndpoint))
            {
                Logger.LogError($"There is no SpAcsEndpoint:[company={_companyLookup}].  Falling back to standard login.");
                return false;
            }


            return true;
        }

        private void LoadCompanyLookup()
        {
            // Cleared first so that a failed read leaves no lookup from an earlier call. Renew
            // then returns empty.
            _companyLookup = null;
            var pdlParserSettingsFile = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);
            var pdlParserSettings = pdlParserSettingsFile.TryRead(true);
            _companyLookup = pdlParserSettings?.CompanyLookup;
        }
    }



}
