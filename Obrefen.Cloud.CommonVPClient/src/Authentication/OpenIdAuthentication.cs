using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// https://oauth.net/code/csharp/ 
    /// https://developer.okta.com/authentication-guide/implementing-authentication/auth-code/
    /// </summary>
    public class OpenIdAuthentication : OAuthBase, IOAuth
    {
        private readonly OktaAuthorizationServer _authroizationServer;
        private readonly string _email;
        private OpenIdCodeChallengeVerifier _challengeVerifier;
        private OktaApplication _nativeApp;
        private OpenIdTokenResponse _openIdTokenResponse;
        private Dictionary<string, string> _tokens = new Dictionary<string, string>();

        public OpenIdAuthentication(OktaAuthorizationServer authorizationServer, string email)
        {
            _authroizationServer = authorizationServer;
            _email = email;
        }

        /// <summary>
        /// Runs once per sign-in. It returns an empty dictionary when no desktop or native app is
        /// configured or when no id_token was obtained. Otherwise it returns exactly the keys
        /// access_token and id_token.
        /// </summary>
        public Task<Dictionary<string, string>> GetTokens()
        {
            // Cookies are cleared first so an earlier browser session can't answer the login page
            // on its own.
            ClearCookies();
            _tokens = new Dictionary<string, string>();
            GetNativeApp();
            if (_nativeApp == null)
            {
                ClientLogger.Log(string.Format("Failed to get native App: {0}", JsonConvert.SerializeObject(_authroizationServer)), "CommonVPClient", ClientLogLevel.Error);
                return System.Threading.Tasks.Task.FromResult(_tokens);
            }
            ClientLogger.Log(string.Format("Native App: {0}", JsonConvert.SerializeObject(_nativeApp)), "CommonVPClient", ClientLogLevel.Information);
            // Order matters: the cache or refresh is tried first, and the browser login runs only
            // if that leaves no response.
            GetTokensSilently();
            if (_openIdTokenResponse == null)
            {
                GetTokensInteratively();
            }
            // The cache is written after either path, so a refreshed or newly issued token
            // replaces the stored one.
            UpdateTokenCache();
            if (_openIdTokenResponse != null
                && !string.IsNullOrEmpty(_openIdTokenResponse.id_token))
            {
                _tokens.Add("access_token", _openIdTokenResponse.access_token);
                _tokens.Add("id_token", _openIdTokenResponse.id_token);
            }
            return System.Threading.Tasks.Task.FromResult(_tokens);
        }

        private void GetTokensInteratively()
        {
            try
            {
                GenerateCodeChallenge();
                var authorizationCode = GetAuthorizationCode();
                if (!string.IsNullOrEmpty(authorizationCode))
                {
                    GetOktaTokens(authorizationCode);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log(string.Format("OktaAuthentication.GetTokens: {0},{1},", ex.Message, ex.StackTrace), "CommonVPClient", ClientLogLevel.Error);
            }
        }

        /// <summary>
        /// Leaves _openIdTokenResponse set only when the cached token can be reused or was
        /// refreshed. The paths that null it make GetTokens fall back to the browser login.
        /// </summary>
        private void GetTokensSilently()
        {
            try
            {
                ClientLogger.Log("Getting Token Silently", "CommonVPClient", ClientLogLevel.Information);
                GetFromTokenCache();
                if (_openIdTokenResponse == null)
                {
                    ClientLogger.Log("No cached okta token", "CommonVPClient", ClientLogLevel.Information);
                    return;
                }
                if (string.IsNullOrEmpty(_openIdTokenResponse.id_token))
                {
                    ClientLogger.Log("Cached Okta Token doesn't have Id_token", "CommonVPClient", ClientLogLevel.Warning);
                    _openIdTokenResponse = null;
                    return;
                }
                var idToken = OktaIdToken.Parse(_openIdTokenResponse.id_token);
                if (idToken == null)
                {
                    ClientLogger.Log(string.Format("Cached Okta Token doesn't have valid Id_token:{0}", _openIdTokenResponse.id_token), "CommonVPClient", ClientLogLevel.Error);
                    _openIdTokenResponse = null;
                    return;
                }
                // A cached token needs a user identifier (UPN or email) and an issuer, or it is
                // discarded.
                if ((string.IsNullOrEmpty(idToken.UPN) && string.IsNullOrEmpty(idToken.Email)) || string.IsNullOrEmpty(idToken.Issuer))
                {
                    _openIdTokenResponse = null;
                    ClientLogger.Log(string.Format("Okta cached token doesn't have identifier, email or issueruri:{0}", JsonConvert.SerializeObject(idToken)), "CommonVPClient", ClientLogLevel.Warning);
                    return;
                }
                // The issuer comparison ignores case. A token cached for a different authorization
                // server is dropped, so switching servers forces a new login.
                if (string.Compare(idToken.Issuer, _authroizationServer.IssuerUri, true) != 0)
                {
                    ClientLogger.Log(string.Format("Okta issuer uris are different:{0}", _authroizationServer.IssuerUri), "CommonVPClient", ClientLogLevel.Warning);
                    ClientLogger.Log(string.Format("Okta cached token:{0}", JsonConvert.SerializeObject(idToken)), "CommonVPClient", ClientLogLevel.Warning);
                    _openIdTokenResponse = null;
                    return;
                }
                if (_openIdTokenResponse.Expiration != null)
                {
                    // The 5-minute margin refreshes tokens that are about to expire. For example,
                    // with an expiration of 10:04 and the time now 10:00, the token is refreshed
                    // rather than reused. A null Expiration always goes on to refresh.
                    if (_openIdTokenResponse.Expiration.Value > DateTime.UtcNow.AddMinutes(5))
                    {
                        ClientLogger.Log("GetTokensSilently: okta token is still valid.", "CommonVPClient", ClientLogLevel.Information);
                        return;
                    }
                }
                if (string.IsNullOrEmpty(_openIdTokenResponse.refresh_token))
                {
                    ClientLogger.Log("GetTokensSilently: there is no okta refresh token", "CommonVPClient", ClientLogLevel.Warning);
                    _openIdTokenResponse = null;
                    return;
                }
                GetOktaTokensByRefreshToken(_openIdTokenResponse.refresh_token);
            }
            catch (Exception ex)
            {
                ClientLogger.Log(string.Format("OktaAuthentication.GetTokens: {0},{1},", ex.Message, ex.StackTrace), "CommonVPClient", ClientLogLevel.Error);
                _openIdTokenResponse = null;
            }
        }

        private void GetNativeApp()
        {
            // When both a Desktop and a Native app exist, the one whose type sorts higher in the
            // enum is chosen.
            _nativeApp = _authroizationServer.Applications.OrderByDescending(eachRow => eachRow.ApplictionType).FirstOrDefault(a => a.ApplictionType == OktaApplicationType.Desktop || a.ApplictionType == OktaApplicationType.Native);
        }

        /// <summary>
        /// A fresh verifier/challenge pair is made for every browser login. The same instance must
        /// later supply the verifier to the token exchange.
        /// </summary>
        private void GenerateCodeChallenge()
        {
            // https://oauth.net/2/pkce/
            _challengeVerifier = new OpenIdCodeChallengeVerifier();
            _challengeVerifier.Generate();
        }

        private string GetAuthorizationCode()
        {
            // https://developer.okta.com/authentication-guide/implementing-authentication/auth-code-pkce
            var requestUri = GetRequestUri();
            string authCode = null;
            // The closure writes authCode. It is read after Launch returns, so it holds a code
            // only if the dialog ran and closed within Launch.
            Action executCodeGetter = new Action(() =>
            {
                using (var form = new OpenIdAuthForm(_nativeApp.RedirectUri))
                {
                    form.Navigate(requestUri);
                    form.ShowDialog();
                    authCode = form.AuthorizationCode;
                    if (string.IsNullOrEmpty(authCode))
                    {
                        ClientLogger.Log("Failed to get authorization code.  Error=[" + form.Error + "], ErrorDescription=[" + form.ErrorDescription + "]", "CommonVPClient", ClientLogLevel.Error);
                        return;
                    }
                    ClientLogger.Log("Got authorization code.", "CommonVPClient", ClientLogLevel.Information);
                }
            });
            var webUiLauncher = new WebUILauncher(executCodeGetter);
            webUiLauncher.Launch();
            return authCode;
        }

        private string GetRequestUri()
        {
            // AuthorizatonCodeUri must already contain a query string, because these parameters
            // are joined with '&'. The challenge is escaped since base64url text is placed in a
            // URL. state is a new GUID on every call.
            return string.Format("{0}&state={1}&code_challenge_method=S256&code_challenge={2}", _nativeApp.AuthorizatonCodeUri, Guid.NewGuid(), Uri.EscapeDataString(_challengeVerifier.Challenge));
        }

        private void GetOktaTokens(string authorizationCode)
        {
            var tokenRequestUrl = _nativeApp.AccessTokenUri;
            ClientLogger.Log(string.Format("GetOktaTokens starting:url={0},app={1}", tokenRequestUrl, JsonConvert.SerializeObject(_nativeApp)), "CommonVPClient", ClientLogLevel.Information);
            // The request goes to the authentication service, not to AccessTokenUri. The token
            // endpoint travels in the request body.
            var grandType = "authorization_code";
            var openIdTokenRequest = new OpenIdTokenRequest(grandType, authorizationCode, _challengeVerifier.Verifier, _nativeApp);
            var serviceProvider = new ServiceProvider(LocalUser.GetAuthenticationServiceUrl(), new Capi.JsonSerializer());
            _openIdTokenResponse = serviceProvider.ExecuteRequest<OpenIdTokenResponse>(openIdTokenRequest);
            if (string.IsNullOrEmpty(_openIdTokenResponse.id_token))
            {
                ClientLogger.Log(string.Format("GetOktaTokens failed: {0},{1}", _openIdTokenResponse.error, _openIdTokenResponse.error_description), "CommonVPClient", ClientLogLevel.Error);
            }
        }

        private void UpdateTokenCache()
        {
            ClientLogger.Log(string.Format("UpdateTokenCache:[tokenresponse={0}]", _openIdTokenResponse), "CommonVPClient", ClientLogLevel.Information);
            if (_openIdTokenResponse != null && !string.IsNullOrEmpty(_openIdTokenResponse.id_token))
            {
                if (_openIdTokenResponse.Expiration == null)
                {
                    // Expiration is only filled when absent, so a cached token keeps its original
                    // deadline on rewrite. For example, expires_in 3600 gives now plus one hour.
                    // expires_in 0 gives now, which forces a refresh next time.
                    _openIdTokenResponse.Expiration = DateTime.UtcNow.AddSeconds(_openIdTokenResponse.expires_in);
                }
                var cache = new OpenIdTokenCache();
                cache.Write(_openIdTokenResponse);
            }
        }

        private void GetFromTokenCache()
        {
            var cache = new OpenIdTokenCache();
            _openIdTokenResponse = cache.Read();
        }

        private void GetOktaTokensByRefreshToken(string refreshToken)
        {
            var tokenRequestUrl = LocalUser.GetAuthenticationServiceUrl();
            ClientLogger.Log(string.Format("GetOktaTokensByRefreshToken starting:url={0},app={1}", tokenRequestUrl, JsonConvert.SerializeObject(_nativeApp)), "CommonVPClient", ClientLogLevel.Information);
            var grandType = "refresh_token";
            var openIdTokenRequest = new OpenIdTokenRequest(grandType, refreshToken, null, _nativeApp);
            var serviceProvider = new ServiceProvider(tokenRequestUrl, new Capi.JsonSerializer());
            var tokens = serviceProvider.ExecuteRequest<OpenIdTokenResponse>(openIdTokenRequest);
            // A failed refresh clears the response, so GetTokens falls back to the browser login.
            if (string.IsNullOrEmpty(tokens.id_token))
            {
                ClientLogger.Log(string.Format("GetOktaTokensByRefreshToken failed: {0},{1}", tokens.error, tokens.error_description), "CommonVPClient", ClientLogLevel.Error);
                _openIdTokenResponse = null;
                return;
            }
            // The server may omit a new refresh token. Keeping the old one lets the next silent
            // refresh still run.
            if (string.IsNullOrEmpty(tokens.refresh_token))
            {
                ClientLogger.Log("GetOktaTokensByRefreshToken did not return a refresh token. Reusing existing refresh token.", "CommonVPClient", ClientLogLevel.Information);
                tokens.refresh_token = refreshToken;
            }
            _openIdTokenResponse = tokens;
        }

        /// <summary>
        /// Clears the in-memory token, every cache file version and the browser cookies, so the
        /// next GetTokens must sign in again.
        /// </summary>
        public void SignOut()
        {
            _openIdTokenResponse = null;
            var cache = new OpenIdTokenCache();
            cache.Clear();
            ClearCookies();
            Logger.LogInfoSource("UserLogout", "Successfully clear OKTA cache.");
        }
    }
}
