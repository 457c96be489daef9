using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Signs in through the authorization server's native application, reusing or refreshing the
    /// encrypted token cache first and only falling back to the browser login when that yields
    /// nothing.
    /// </summary>
    public class OktaAuthentication : OAuthBase, IOAuth
    {
        private readonly OktaAuthorizationServer _authroizationServer;
        private readonly string _email;

        private OktaCodeChallengeVerifier _challengeVerifier;
        private OktaApplication _nativeApp;
        private OktaAuthForm _authForm;
        private OktaTokenResponse _tokenResponse;
        /// <summary>
        /// Replaced at each call to GetTokens, so a second call on the same instance starts empty.
        /// </summary>
        private Dictionary<string, string> _tokens = new Dictionary<string, string>();

        public OktaAuthentication(OktaAuthorizationServer authorizationServer, string email)
        {
            _authroizationServer = authorizationServer;
            _email = email;
        }

        /// <summary>
        /// Returns an empty dictionary rather than null on any failure, so callers must check for
        /// the "id_token" key.
        /// </summary>
        public Task<Dictionary<string, string>> GetTokens()
        {
            // Cookies are cleared before every sign-in so the embedded browser starts without a
            // previous session.
            ClearCookies();
            _tokens = new Dictionary<string, string>();
            GetNativeApp();
            if (_nativeApp == null)
            {
                ClientLogger.Log($"Failed to get native App: {JsonConvert.SerializeObject(_authroizationServer)}", "CommonVPClient", ClientLogLevel.Error, null);
                return System.Threading.Tasks.Task.FromResult(_tokens);
            }
            ClientLogger.Log($"Native App: {JsonConvert.SerializeObject(_nativeApp)}", "CommonVPClient", ClientLogLevel.Information, null);

            // GetTokensSilently leaves _tokenResponse null whenever the cache cannot be used,
            // which is the only signal for the interactive fallback.
            GetTokensSilently();
            if (_tokenResponse == null)
            {
                GetTokensInteratively();

            }
            // Runs after both paths so a refreshed or freshly issued response is written back; a
            // response without an id_token is not cached.
            UpdateTokenCache();
            // Tokens are only handed out when an id_token is present, even if an access_token was
            // returned.
            if (_tokenResponse != null && !string.IsNullOrEmpty(_tokenResponse.id_token))
            {
                _tokens.Add("access_token", _tokenResponse.access_token);
                _tokens.Add("id_token", _tokenResponse.id_token);
            }

            return System.Threading.Tasks.Task.FromResult(_tokens);
        }
        private void GetTokensInteratively()
        {
            try
            {
                GenerateCodeChallenge();
                var authorizationCode = GetAuthorizationCode();
                if (string.IsNullOrEmpty(authorizationCode))
                {
                    ClientLogger.Log($"Failed to get authorization code:{_authForm.Error},{_authForm.ErrorDescription}", "CommonVPClient", ClientLogLevel.Error, null);
                    return;
                }

                ClientLogger.Log("Get authorization code", "CommonVPClient", ClientLogLevel.Information, null);
                GetOktaTokens(authorizationCode);
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"OktaAuthentication.GetTokens: {ex.Message},{ex.StackTrace},", "CommonVPClient", ClientLogLevel.Error, null);
            }
        }

        /// <summary>
        /// Order matters: the identity and issuer are checked before expiry so a token issued by
        /// another server is never reused or refreshed.
        /// </summary>
        private void GetTokensSilently()
        {
            try
            {
                GetFromTokenCache();
                if (_tokenResponse == null)
                {
                    ClientLogger.Log("No cached okta token", "CommonVPClient", ClientLogLevel.Information, null);
                    return;
                }
                if (string.IsNullOrEmpty(_tokenResponse.id_token))
                {
                    ClientLogger.Log("Cached Okta Token doesn't have Id_token", "CommonVPClient", ClientLogLevel.Warning, null);
                    _tokenResponse = null;
                    return;
                }
                // The later checks rely on Parse returning null for an unreadable token rather
                // than throwing.
                OktaIdToken token = OktaIdToken.Parse(_tokenResponse.id_token);
                if (token == null)
                {
                    ClientLogger.Log("Cached Okta Token doesn't have valid Id_token", "CommonVPClient", ClientLogLevel.Error, null);
                    _tokenResponse = null;
                    return;
                }
                if (string.IsNullOrEmpty(token.UPN) || string.IsNullOrEmpty(token.Issuer))
                {
                    _tokenResponse = null;
                    ClientLogger.Log($"Okta cached token doesn't have identifier, email or issueruri:{JsonConvert.SerializeObject(token)}", "CommonVPClient", ClientLogLevel.Warning, null);
                    return;
                }
                if (string.Compare(token.UPN, _email, true) != 0)
                {
                    _tokenResponse = null;
                    ClientLogger.Log("Okta cached token belongs to a different user", "CommonVPClient", ClientLogLevel.Warning, null);
                    return;
                }

                // Case-insensitive comparison, so issuer URIs differing only in letter case still
                // match.
                if (string.Compare(token.Issuer, _authroizationServer.IssuerUri, true) != 0)
                {
                    ClientLogger.Log($"Okta issuer uris are different:{_authroizationServer.IssuerUri}", "CommonVPClient", ClientLogLevel.Warning, null);
                    ClientLogger.Log($"Okta cached token:{JsonConvert.SerializeObject(token)}", "CommonVPClient", ClientLogLevel.Warning, null);
                    _tokenResponse = null;
                    return;
                }

                // Five-minute margin: a token expiring at 12:04 is treated as expired at 12:00 and
                // refreshed instead of reused.
                if (_tokenResponse.Expiration.HasValue && _tokenResponse.Expiration.Value > DateTime.UtcNow.AddMinutes(5))
                {
                    ClientLogger.Log("GetTokensSilently: okta token is still valid.", "CommonVPClient", ClientLogLevel.Information, null);
                    return;
                }

                if (string.IsNullOrEmpty(_tokenResponse.refresh_token))
                {
                    ClientLogger.Log("GetTokensSilently: there is no okta refresh token", "CommonVPClient", ClientLogLevel.Warning, null);
                    _tokenResponse = null;
                    return;
                }

                GetOktaTokensByRefreshToken(_tokenResponse.refresh_token);
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"OktaAuthentication.GetTokens: {ex.Message},{ex.StackTrace},", "CommonVPClient", ClientLogLevel.Error, null);
                _tokenResponse = null;
            }
        }

        private void GetNativeApp()
        {
            // Only the first native application is used; with none configured GetTokens returns no
            // tokens.
            _nativeApp = _authroizationServer.Applications.FirstOrDefault(a => a.ApplictionType == OktaApplicationType.Native);
        }

        private void GenerateCodeChallenge()
        {
            _challengeVerifier = new OktaCodeChallengeVerifier();
            _challengeVerifier.Generate();
        }

        private string GetAuthorizationCode()
        {
            var url = GetRequestUri();
            Action action = () =>
            {
                // The form is created inside the launched action, so _authForm is only set once
                // Launch has run it; the code read afterwards comes from this dialog.
                _authForm = new OktaAuthForm(_nativeApp.RedirectUri);
                _authForm.Navigate(url);
                var dialogResult = _authForm.ShowDialog();
            };
            WebUILauncher launcher = new WebUILauncher(action);
            launcher.Launch();
            return _authForm.AuthorizationCode;
        }

        private string GetRequestUri()
        {
            // AuthorizatonCodeUri must already contain a query string, since the extra parameters
            // are appended with "&". The state value is random per request.
            return $"{_nativeApp.AuthorizatonCodeUri}&state={Guid.NewGuid()}&code_challenge_method=S256&code_challenge={Uri.EscapeDataString(_challengeVerifier.Challenge)}";
        }

        private void GetOktaTokens(string authorizationCode)
        {
            var url = _nativeApp.AccessTokenUri;
            ClientLogger.Log($"GetOktaTokens starting:url={url},app={JsonConvert.SerializeObject(_nativeApp)}", "CommonVPClient", ClientLogLevel.Information, null);
            var grantTypeClaim = $"grant_type={System.Uri.UnescapeDataString("authorization_code")}";
            var grantTypeCodeClaim = $"code={System.Uri.UnescapeDataString(authorizationCode)}";
            // The verifier must come from the same Generate call that produced the challenge sent
            // in the request URI, or the token endpoint rejects the code.
            var tokenRequest = new OktaTokenRequest(grantTypeClaim, grantTypeCodeClaim, _challengeVerifier.Verifier, _nativeApp);

            var provider = new ServiceProvider(url, new Capi.JsonSerializer());
            _tokenResponse = provider.ExecuteRequest<OktaTokenResponse>(tokenRequest);
            // A failed exchange keeps the error response in _tokenResponse; it is not cached
            // because it has no id_token.
            if (string.IsNullOrEmpty(_tokenResponse.id_token))
            {
                ClientLogger.Log($"GetOktaTokens failed: {_tokenResponse.error},{_tokenResponse.error_description}", "CommonVPClient", ClientLogLevel.Error, null);
            }
        }

        private void UpdateTokenCache()
        {
            ClientLogger.Log($"UpdateTokenCache:[tokenresponse={_tokenResponse}]", "CommonVPClient", ClientLogLevel.Information, null);

            if (_tokenResponse == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(_tokenResponse.id_token))
            {
                return;
            }

            if (!_tokenResponse.Expiration.HasValue)
            {
                // Sets an absolute expiry from the relative expires_in, e.g. expires_in 3600 at
                // 10:00 UTC gives 11:00 UTC. An expiry already set is kept.
                _tokenResponse.Expiration = DateTime.UtcNow.AddSeconds(_tokenResponse.expires_in);
            }
            OktaTokenCache tokenCache = new OktaTokenCache();

            tokenCache.Write(_tokenResponse);
        }


        private void GetFromTokenCache()
        {
            OktaTokenCache tokenCache = new OktaTokenCache();
            _tokenResponse = tokenCache.Read();
        }

        private void GetOktaTokensByRefreshToken(string refreshToken)
        {
            var url = _nativeApp.AccessTokenUri;
            ClientLogger.Log($"GetOktaTokensByRefreshToken starting:url={url},app={JsonConvert.SerializeObject(_nativeApp)}", "CommonVPClient", ClientLogLevel.Information, null);
            var grantTypeClaim = $"grant_type={System.Uri.UnescapeDataString("refresh_token")}";
            var refreshClaim = $"refresh_token={System.Uri.UnescapeDataString(refreshToken)}";
            var tokenRequest = new OktaTokenRequest(grantTypeClaim, refreshClaim, null, _nativeApp);

            var provider = new ServiceProvider(url, new Capi.JsonSerializer());
            _tokenResponse = provider.ExecuteRequest<OktaTokenResponse>(tokenRequest);
            if (string.IsNullOrEmpty(_tokenResponse.id_token))
            {
                ClientLogger.Log($"GetOktaTokensByRefreshToken failed: {_tokenResponse.error},{_tokenResponse.error_description}", "CommonVPClient", ClientLogLevel.Error, null);
                // Clearing here makes GetTokens fall back to the interactive login.
                _tokenResponse = null;
            }
        }

        /// <summary>
        /// Removes cached tokens in all three file formats as well as browser cookies, so the next
        /// GetTokens must log in interactively.
        /// </summary>
        public void SignOut()
        {
            _tokenResponse = null;
            OktaTokenCache tokenCache = new OktaTokenCache();
            tokenCache.Clear();

            ClearCookies();
            Logger.LogInfoSource("UserLogout", "Successfully clear OKTA cache.");
        }
    }
}
