using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using AuthenticationResult = Microsoft.Identity.Client.AuthenticationResult;
using LogLevel = Microsoft.IdentityModel.Clients.ActiveDirectory.LogLevel;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Forwards log messages from the token library to the client log under "Authentication".
    /// Verbose is written at Information level, and any level not listed is dropped.
    /// </summary>
    public class AdalLogCallback : IAdalLogCallback
    {
        public void Log(LogLevel level, string message)
        {
            switch (level)
            {
                case LogLevel.Error:
                    ClientLogger.Log(message, "Authentication", ClientLogLevel.Error);
                    break;
                case LogLevel.Information:
                    ClientLogger.Log(message, "Authentication", ClientLogLevel.Information);
                    break;
                case LogLevel.Verbose:
                    ClientLogger.Log(message, "Authentication", ClientLogLevel.Information);
                    break;
                case LogLevel.Warning:
                    ClientLogger.Log(message, "Authentication", ClientLogLevel.Warning);
                    break;
            }
        }
    }

    /// <summary>
    /// Gets tokens for the print client. It tries the old ADAL cache first, then MSAL, which tries
    /// its own cache silently before signing in interactively. The client application, context and
    /// browser listener are static, so every instance shares them.
    /// </summary>
    public class ActiveDirectoryHelper : OAuthBase, IOAuth
        {
        private static AuthenticationContext authContext;
        private static IPublicClientApplication publicClientApplication;
        private static CustomWebUI customWebUI;
        private readonly AzureActiveDirectoryResponse _azureResponse;
        private readonly PdlParserSettingsFile _settingsFile;

        public ActiveDirectoryHelper(AzureActiveDirectoryResponse azureResponse)
        {
            if (azureResponse == null)
            {
                throw new System.ArgumentNullException(nameof(azureResponse));
            }
            _azureResponse = azureResponse;
            _settingsFile = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);
        }

        /// <summary>
        /// Log callback for the ADAL logger. Verbose maps to Debug here, unlike the class above,
        /// and the PII flag is ignored; PII output is controlled by PiiLoggingEnabled.
        /// </summary>
        private void AdalLogCallback(LogLevel level, string message, bool containsPii)
        {
            ClientLogLevel clientLevel = ClientLogLevel.Information;
            switch (level)
            {
                case LogLevel.Error:
                    clientLevel = ClientLogLevel.Error;
                    break;
                case LogLevel.Information:
                    clientLevel = ClientLogLevel.Information;
                    break;
                case LogLevel.Verbose:
                    clientLevel = ClientLogLevel.Debug;
                    break;
                case LogLevel.Warning:
                    clientLevel = ClientLogLevel.Warning;
                    break;
            }

            ClientLogger.Log(message, "UserAuthentication", clientLevel);
        }

        /// <summary>
        /// Returns a dictionary with "access_token" and "id_token", or null on failure or cancel.
        /// Throws IgnorableException when an earlier listener was disposed or stopped underneath
        /// this call.
        /// </summary>
        public async Task<Dictionary<string, string>?> GetTokens()
        {
            // The logger is static and global, so this callback and PII setting apply to every
            // ADAL call in the process.
            LoggerCallbackHandler.LogCallback = AdalLogCallback;
            LoggerCallbackHandler.PiiLoggingEnabled = LocalUser.LogTokens;

            // Cookies are cleared before any attempt so the interactive page does not silently
            // reuse an earlier browser session.
            ClearCookies();

            var promptBehavior = GetPrompt();
            // An empty login hint means any cached user can match in the ADAL lookup.
            var userId = string.IsNullOrEmpty(_azureResponse.LoginHint) ? UserIdentifier.AnyUser : new UserIdentifier(_azureResponse.LoginHint, UserIdentifierType.OptionalDisplayableId);
            // Passed to MSAL as extra query parameters; null adds nothing to the request.
            var queryParams = string.IsNullOrWhiteSpace(_azureResponse.DomainHint) ? null : "domain_hint=" + _azureResponse.DomainHint;

            ClientLogger.LogInfo("Aquiring AAD token...  " + $" userId=[{userId}]," + " ResourceUri=[" + _azureResponse.ResourceUri +
                "], ClientId=[" + _azureResponse.ClientId +
                "], RedirectUri=[" + _azureResponse.RedirectUri + "]," +
                $" promptBehavior=[{promptBehavior}], LoginHint=[{_azureResponse.LoginHint}], _azureResponse.DomainHint=[{_azureResponse.DomainHint}]", "UserAuthentication");

            var _settingsFileData = _settingsFile.TryRead(true);
            // A missing or unreadable settings file means the embedded web view is used.
            var useSystemBrowser = _settingsFileData != null && _settingsFileData.UseSystemBrowserForAuthentication;

            Dictionary<string, string>? tokens;

            // A hit in the old cache returns at once, so MSAL is not initialised and the static
            // client application keeps whatever it held before.
            var authResult = await TryAuthenticatingWithAdalCache(userId);
            if(authResult != null)
            {
                return authResult;
            }

            try
            {
                tokens = await AuthenticateWithMsal(userId, queryParams, useSystemBrowser, promptBehavior, _azureResponse.ActiveDirectoryInstance);
            }
            catch (MsalClientException e) when (e.ErrorCode == "authentication_canceled")
            {
                // user canceled the login
                ClientLogger.LogInfo("User canceled the login.");
                tokens = null;
            }
            catch (MsalException e)
            {
                // This error code means the loopback listener could not take the redirect port,
                // usually because an earlier sign-in still holds it.
                if (e.ErrorCode == "http_listener_error")
                {
                    ClientLogger.LogError("A previous login attempt is waiting for result. Please exit the app and login again.");
                }
                else
                {
                    ClientLogger.LogError(string.Format("Authentication failed: {0} - {1}", e.ErrorCode, e));
                }
                tokens = null;
            }
            catch (Exception e)
            {
                // A listener that was closed by a newer attempt surfaces as one of these
                // exceptions. It is rethrown as ignorable instead of being logged as a failure,
                // either directly or wrapped once.
                if( e is ObjectDisposedException || e is System.Net.HttpListenerException)
                {
                throw new IgnorableException("A Previous authentication attempt cancelled..", e);
                }

                if (e.InnerException != null && (e.InnerException is ObjectDisposedException || e.InnerException is System.Net.HttpListenerException))
                {
                    throw new IgnorableException("A Previous authentication attempt cancelled..", e);
                }

                ClientLogger.LogError(string.Format("Authentication failed : {0}", e));
                tokens = null;
            }

            return tokens;
        }

        /// <summary>
        /// Returns tokens only when the old cache file exists and a silent lookup succeeds. Every
        /// failure is logged and gives null, so the caller falls through to MSAL.
        /// </summary>
        private async Task<Dictionary<string, string>?> TryAuthenticatingWithAdalCache(UserIdentifier userId)
        {
            try
            {
                if (!File.Exists(MsalTokenCacheHelper.AdalCacheFilePath))
                {
                    return null;
                }

                ClientLogger.LogInfo("Trying to Authenticate With Adal Cache");
                Microsoft.IdentityModel.Clients.ActiveDirectory.AuthenticationResult? authResult = null;
                // The context is stored in the static field so SignOut can later clear this cache
                // and delete its file.
                authContext = new AuthenticationContext(_azureResponse.ActiveDirectoryInstance, new FileCacheForAad());

                TokenCacheItem? existingItem = null;
                if (authContext.TokenCache != null)
                {
                    existingItem = authContext.TokenCache.ReadItems().FirstOrDefault();
                }

                // Throws when no cached token fits; the catch below turns that into null.
                authResult = await authContext.AcquireTokenSilentAsync(
                    _azureResponse.ResourceUri,
                    _azureResponse.ClientId,
                    userId);

                if (authResult.AccessTokenType != null && authResult.IdToken != null)
                {
                    ClientLogger.LogInfo($"Successfully acquire token [type={authResult.AccessTokenType}] for [{authResult.UserInfo.DisplayableId}]. [expiresOn={authResult.ExpiresOn}] " +
                        $"[expiresOn (local time)={authResult.ExpiresOn.ToLocalTime()}]", "UserAuthentication");

                    return new Dictionary<string, string>()
                    {
                        { "access_token",  authResult.AccessToken},
                        { "id_token", authResult.IdToken}
                    };
                }
                else
                {
                    ClientLogger.LogInfo("Failed to acquire token. Azure AD returned NULL AccessToken and IdToken.", "UserAuthentication");
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"Failed to Authenticate With Adal Cache : {ex}");
            }

            return null;
        }

        /// <summary>
        /// Silent lookup uses the first cached account. When there is none, MSAL throws
        /// MsalUiRequiredException and the interactive path runs.
        /// </summary>
        private async Task<Dictionary<string, string>?> AuthenticateWithMsal(UserIdentifier userId, string queryParams, bool userSystemBrowser, Prompt promptBehavior, string authority)
        {
            InitializePublicClientApplication(userSystemBrowser, authority);
            IEnumerable<IAccount>? accounts;
            accounts = await publicClientApplication.GetAccountsAsync();
            // The .default scope asks for every Graph permission already granted to the app.
            string[] scopes = new string[] { "https://graph.microsoft.com/.default" };
            AuthenticationResult? authResult = null;
            try
            {

                // Try to acquire token silently
                authResult = await publicClientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).ExecuteAsync();

            }
            catch (MsalUiRequiredException)
            {
                var acquireToken = publicClientApplication.AcquireTokenInteractive(scopes).WithPrompt(promptBehavior).WithExtraQueryParameters(queryParams);

                if (!string.IsNullOrWhiteSpace(_azureResponse.LoginHint))
                {
                    acquireToken = acquireToken.WithLoginHint(_azureResponse.LoginHint);
                }

                if (userSystemBrowser)
                {
                    // A listener left by an earlier attempt would still hold the fixed redirect
                    // port, so it is closed before a new one is made.
                    if (customWebUI != null)
                    {
                        customWebUI.CloseListener();
                    }
                    customWebUI = new CustomWebUI();
                    acquireToken.WithCustomWebUi(customWebUI);
                }
                else
                {
                    acquireToken.WithUseEmbeddedWebView(true);
                }

                // InteractiveAuthAsync(wait for result)
                authResult = await acquireToken.ExecuteAsync();

                // The listener is only released here on success. A failed or cancelled attempt
                // leaves it for the next attempt or the finally block inside CustomWebUI.
                if (authResult != null && userSystemBrowser && customWebUI != null)
                {
                    customWebUI.CloseListener();
                    customWebUI = null;
                }
            }

            return GetAuthenticationResult(authResult);
        }

        /// <summary>
        /// Rebuilds and replaces the static client application on every call. Legacy cache
        /// compatibility lets MSAL read entries in the older ADAL format.
        /// </summary>
        public IPublicClientApplication InitializePublicClientApplication(bool useSystemBrowser, string authority = "")
        {
            var pca = PublicClientApplicationBuilder
                .Create(this._azureResponse.ClientId)
                .WithLegacyCacheCompatibility(true);
            if (useSystemBrowser)
            {
                // The system browser path needs a loopback address that CustomWebUI's HttpListener
                // can register as a prefix. The trailing slash is required for that prefix.
                pca.WithRedirectUri("http://localhost:5675/2E17E0CB78C74426AA/");
            }
            else
            {
                pca.WithRedirectUri(this._azureResponse.RedirectUri);    
            }
            // With no authority given, as from ClearMsalLoginDetails, the public cloud "common"
            // endpoint is used.
            if (!string.IsNullOrEmpty(authority))
            {
                pca.WithAuthority(authority, true);
            }
            else
            {
                pca.WithAuthority(AzureCloudInstance.AzurePublic, "common", true);
            }

            publicClientApplication = pca.Build();

            // Enable Serialization
            MsalTokenCacheHelper.EnableSerialization(publicClientApplication.UserTokenCache);
            return publicClientApplication;
        }

        /// <summary>
        /// Null unless both the access token and the ID token are present.
        /// </summary>
        public Dictionary<string, string>? GetAuthenticationResult(AuthenticationResult? authenticationResult)
        {
            if (authenticationResult != null && authenticationResult.AccessToken != null && authenticationResult.IdToken != null)
            {
                ClientLogger.LogInfo($"Successfully acquire token [type={authenticationResult.TokenType}]" +
                    $" for [{authenticationResult.ClaimsPrincipal.Identity.Name}]. [expiresOn={authenticationResult.ExpiresOn}] " +
                    $"[expiresOn (local time)={authenticationResult.ExpiresOn.ToLocalTime()}]", "UserAuthentication");

                return new Dictionary<string, string>()
                    {
                        { "access_token",  authenticationResult.AccessToken},
                        { "id_token", authenticationResult.IdToken}
                    };
            }
            else
            {
                ClientLogger.LogInfo("Failed to acquire token. Azure AD returned NULL AccessToken and IdToken.", "UserAuthentication");
            }

            return null;
        }

        /// <summary>
        /// This is async void, so callers cannot await it, and exceptions from clearing MSAL are
        /// not seen by the caller.
        /// </summary>
        public async void SignOut()
        {
            // The old cache in memory is only cleared when this process created the context; its
            // file is deleted either way, so the next token request cannot sign in from it.
            if (authContext != null)
            {
                authContext.TokenCache.Clear();
                authContext = null;
            }
            FileCacheForAad.DeleteFile(MsalTokenCacheHelper.AdalCacheFilePath);

            await ClearMsalLoginDetails();
            ClearCookies();
            ClientLogger.LogInfo("Successfully clear Azure AD cache token.", "UserAuthentication");
        }

        /// <summary>
        /// Signs off the login from the using of MSAL APIs 
        /// </summary>
        private async System.Threading.Tasks.Task ClearMsalLoginDetails()
        {
            IEnumerable<IAccount>? accounts;
            // When sign-out comes before any sign-in in this process, a client application is
            // built just to enumerate and remove its cached accounts.
            if (publicClientApplication == null)
            {
                var _settingsFileData = _settingsFile.TryRead(true);

                var useSystemBrowser =  _settingsFileData != null && _settingsFileData.UseSystemBrowserForAuthentication;

                InitializePublicClientApplication(useSystemBrowser);
            }
            accounts = await publicClientApplication.GetAccountsAsync();
            foreach (var account in accounts)
            {
                await publicClientApplication.RemoveAsync(account);
            }
            MsalTokenCacheHelper.DeleteFile();
        }


        /// <summary>
        /// Determines the Azure AD prompt behavior to use
        /// </summary>
        /// <returns>the prompt to use</returns>
        private Prompt GetPrompt()
        {
            // Select Account is returned if the value is empty or an error is thrown. An unknown
            // value keeps it and logs an error.
            var promptBehavior = Prompt.SelectAccount;
            try
            {
                // The value is set in code here rather than read from disk, so this method always
                // returns NoPrompt.
                var settingsFile = new PdlParserSettings() { AzureAdPromtBehavior = "NoPrompt" };
                if (settingsFile == null || string.IsNullOrEmpty(settingsFile.AzureAdPromtBehavior))
                {
                    return promptBehavior;
                }

                // Matching ignores case, so "ForceLogin" and "forcelogin" both map to ForceLogin.
                switch (settingsFile.AzureAdPromtBehavior.ToLower())
                {
                    case "never":
                        promptBehavior = Prompt.Never;
                        break;
                    case "selectaccount":
                        promptBehavior = Prompt.SelectAccount;
                        break;
                    case "forcelogin":
                        promptBehavior = Prompt.ForceLogin;
                        break;
                    case "consent":
                        promptBehavior = Prompt.Consent;
                        break;
                    case "noprompt":
                        promptBehavior = Prompt.NoPrompt;
                        break;

                    default:
                        ClientLogger.LogError("PdlParserSettingsFile.AzureAdPrompt is invalid: [AzureAdPrompt=" + settingsFile.AzureAdPromtBehavior + "]", "UserAuthentication");
                        break;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.LogError($"Failed to read PdlParserSettingsFile. {ex}", "UserAuthentication");
            }
            ClientLogger.LogInfo($"Configured Azure AD Prompt[{promptBehavior}] ", "UserAuthentication");
            return promptBehavior;
        }
    }
}
