/*
 * Serves the SOAP login dialog that network devices use to authenticate a user against a Windows
 * domain. A device calls InitAuthenticationSession, which adds a CASessionState to the static,
 * shared session dictionary and, after a short one-shot timer, calls the device's InitiateLogin
 * with that session ID. The device then calls ValidateAndContinue repeatedly: it gets a user-name
 * prompt, then a masked password prompt, and finally either AccessAllowed from a successful LDAP
 * bind or an AbortException fault. Prompt texts are translation keys resolved through per-language
 * tables that are fetched once from the CWWLib core service and cached statically. CloseSession
 * drops a session early.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using Obrefen.DeviceManagement.Business;

using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.DeviceManagement.Business.GlobalSettings;
using Obrefen.DeviceManagement.Business.Logging;
using Obrefen.DeviceManagement.Entities.Devices;
using Obrefen.DeviceManagement.Services.CWWLibService;
using Obrefen.DeviceManagement.Services.Interfaces;
using MimeZo.SecurityProvider;

namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication
{
    using Device = Obrefen.DeviceManagement.Entities.Devices.Device;
    using DeviceManager = Obrefen.DeviceManagement.Business.Devices.DeviceManager;
    [ServiceBehavior]
    public class ConvenienceAuthentication : SmartAuthenticationServerPort
    {
        /// <summary>
        /// Endpoint configuration names; CreateCWWLibCoreServiceClient uses the first when
        /// GlobalSettingManager.IsXdm is true and the second otherwise.
        /// </summary>
        private const string XdmCWWLibCoreServiceConfigName = "XDM_CWWLibServiceEndpoint";
        private const string CwwCWWLibCoreServiceConfigName = "CWW_CWWLibServiceEndpoint";
        /// <summary>
        /// Shared by all instances and threads: sessions are added in InitAuthenticationSession,
        /// looked up in ValidateAndContinue, and removed either once a non-empty password is
        /// submitted or by CloseSession.
        /// </summary>
        static CASessionStateDictionary sessions;
        /// <summary>
        /// Instance lock taken around every read and fill of the static languageDictionaries cache;
        /// LocalizeString holds it while calling GetLanguageDictionary, which takes it again, and
        /// that works because C# locks are re-entrant on the same thread.
        /// </summary>
        private object syncLock = new Object();
        /// <summary>
        /// Holds the most recent one-shot timer created by StartInitiateLoginTimer, which keeps it
        /// referenced until it fires; each new session overwrites it.
        /// </summary>
        private System.Threading.Timer initiateLoginTimer;
        /// <summary>
        /// Delay in milliseconds before the device's InitiateLogin is called back.
        /// </summary>
        private const int InitiateLoginTimerInterval = 200;
        private enum SoapExceptionType { UnauthorizedException, UnrecognizedFieldException, NoSuchSessionException }
        private enum PromptTypes { UserName, Password }
        private enum SoapExceptionSoureType { Client, Server }

        /// <summary>
        /// Bundles the texts for one fault kind; ThrowSoapException writes all three strings to the
        /// log but puts only LoggedReason and ResidualText into the AbortException detail.
        /// </summary>
        private struct SoapExceptionDetails
        {
            public SoapExceptionDetails(string message, string residualText, string loggedReason, SoapExceptionSoureType exceptionSource)
            {
                Message = message;
                ResidualText = residualText;
                LoggedReason = loggedReason;
                ExceptionSource = exceptionSource;
            }

            public string Message;
            public string ResidualText;
            public string LoggedReason;
            public SoapExceptionSoureType ExceptionSource;
        }

        /// <summary>
        /// Maps a language code to a translation table (key to text). A null table means the fetch
        /// failed, and it is fetched again on the next lookup for that language.
        /// </summary>
        private static Dictionary<String, Dictionary<String, String>> languageDictionaries = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Fallback language code, taken once from the UI culture of the thread that first
        /// initializes the type, for example "en".
        /// </summary>
        private static String defaultConsoleLanguage;
        /// <summary>
        /// Translation keys requested for every language. CreatePrompt uses exactly these keys as
        /// field names, window titles and validation messages, so a new prompt key must be added
        /// here or it is shown untranslated.
        /// </summary>
        private static String[] sdeEnumsToBeTranslated = { "SDE_NETWORK_LOGIN", "SDE_ENTER_USER_NAME5", "SDE_PLEASE_REENTER_USER", "SDE_ENTER_PASSWORD1", "SDE_INVALID_PASSWORD_PLEASE" };
        /// <summary>
        /// Field IDs sent to the device in prompts and returned in LastFieldID; ValidateAndContinue
        /// treats any non-empty ID other than UserName as the password.
        /// </summary>
        private const String ValidateAndContinueField_UserName = "UserName";
        private const String ValidateAndContinueField_Codeword = "Password";

        /// <summary>
        /// Runs for each service instance. Both settings are process-wide ServicePointManager
        /// state, so they affect every outgoing HTTP/SOAP call in the AppDomain, including the
        /// CWWLib and device clients. The callback accepts a server certificate only when no SSL
        /// policy errors are reported.
        /// </summary>
        public ConvenienceAuthentication()
        {
            // Turn ON TLS 1.1, 1.2 and 1.3 protocols
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(RemoteCertValidate);
        }

        /// <summary>
        /// Runs once before the type is first used, so the session dictionary and default language
        /// exist before any instance handles a request.
        /// </summary>
        static ConvenienceAuthentication()
        {
            sessions = new CASessionStateDictionary();
            defaultConsoleLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }

        private static CWWLibCoreServiceClient CreateCWWLibCoreServiceClient()
        {
            if (GlobalSettingManager.IsXdm)
            {
                return new CWWLibCoreServiceClient(XdmCWWLibCoreServiceConfigName);
            }
            return new CWWLibCoreServiceClient(CwwCWWLibCoreServiceConfigName);
        }

        /// <summary>
        /// Fetches all keys in sdeEnumsToBeTranslated for one language in a single TranslateAll
        /// call. Faults, communication errors and timeouts are logged and return null, which
        /// GetLanguageDictionary stores so the fetch is tried again later. The client is closed in
        /// finally unless it is already closing or closed.
        /// </summary>
        private static Dictionary<String, String> GetTranslations(String langID)
        {
            LogAppMessage.LogInfoVerbose(string.Format("[GetTranslations('{0}')]", langID));
            Dictionary<String, String> translations = null;
            CWWLibCoreServiceClient client = null;
            try
            {
                client = CreateCWWLibCoreServiceClient();
                translations = client.TranslateAll(langID, sdeEnumsToBeTranslated);
            }
            catch (FaultException fex)
            {
                LogAppMessage.LogError(fex);
            }
            catch (CommunicationException cex)
            {
                LogAppMessage.LogError(cex);
            }
            catch (TimeoutException tex)
            {
                LogAppMessage.LogError(tex);
            }
            finally
            {
                if (null != client)
                {
                    if (client.State != CommunicationState.Closing &&
                      client.State != CommunicationState.Closed)
                    {
                        client.Close();
                    }
                }
            }
            return translations;
        }

        /// <summary>
        /// Certificate callback installed by the constructor. The certificate and chain are not
        /// inspected further; only whether the platform reported any SslPolicyErrors.
        /// </summary>
        bool RemoteCertValidate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors err)
        {
            return err == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Session IDs with this fixed prefix mark test sessions. InitAuthenticationSession keeps
        /// such an ID when the caller supplies it, and CallDeviceInitiateLogin sleeps instead of
        /// calling the device.
        /// </summary>
        public bool IsTestSessionID(string sessionID)
        {
            return sessionID.StartsWith("00000000-0000-0000-0000");
        }

        /// <summary>
        /// Starts a login dialog for the calling device. A session ID supplied as the first request
        /// string is kept only if it has the test prefix; otherwise a new GUID is used. The
        /// response carries no data, so the device learns the session ID from the InitiateLogin
        /// callback. Exceptions of the caught types are logged and the empty response is still
        /// returned, even if the session was already added.
        /// </summary>
        public InitAuthenticationSessionResponse InitAuthenticationSession(InitAuthenticationSessionRequest request)
        {
            try
            {
                Guid testGuid;
                if (null != request.InitAuthenticationSessionRequest1 && request.InitAuthenticationSessionRequest1.Length != 0 && !string.IsNullOrEmpty(request.InitAuthenticationSessionRequest1[0]))
                {
                    if (IsTestSessionID(request.InitAuthenticationSessionRequest1[0]))
                    {
                        testGuid = new Guid(request.InitAuthenticationSessionRequest1[0]);
                    }
                    else
                    {
                        testGuid = Guid.NewGuid();
                    }
                }
                else
                {
                    testGuid = Guid.NewGuid();
                }
                CASessionState session = new CASessionState(testGuid);
                // The session is registered before the device lookup and the timer, so it already
                // exists when the delayed InitiateLogin reaches the device and the device calls
                // ValidateAndContinue.
                sessions.Add(session);
                {
                    //We know device uses SSL
                    session.DevicePort = 443;
                    session.IsSecure = true;

                    string clientIpAddress;
                    int clientPort;
                    // Reads the caller's address from the WCF message properties. The address
                    // stays null and the port 0 when it is unavailable, and only the address is
                    // stored.
                    GetClientIpAndPort(out clientIpAddress, out clientPort);
                    session.DeviceHostAddress = clientIpAddress;

                    LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession ip={0}, port={1}]", clientIpAddress ?? "", clientPort));

                    // The device record, if any, only supplies the console language. Any of the
                    // caught lookup errors is logged verbosely and handled like an unknown device.
                    Device device = null;
                    try
                    {
                        device = DeviceManager.GetDeviceByIPAddress(clientIpAddress);
                    }
                    catch (System.Data.SqlClient.SqlException sex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, sex));
                    }
                    catch (System.NotSupportedException nsex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, nsex));
                    }
                    catch (System.ArgumentException arex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, arex));
                    }
                    catch (System.Reflection.TargetException tex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, tex));
                    }
                    catch (System.Reflection.TargetParameterCountException tpex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, tpex));
                    }
                    catch (System.Reflection.TargetInvocationException tiex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, tiex));
                    }
                    catch (System.MethodAccessException maex)
                    {
                        LogAppMessage.LogInfoVerbose(string.Format("[InitAuthenticationSession DeviceManager.GetDeviceByIPAddress({0}) threw exception: {1}", clientIpAddress, maex));
                    }
                    // Language codes are lowercased so a device setting of "EN" and the default
                    // "en" share one cache key.
                    if (device != null
                        && !string.IsNullOrEmpty(device.ConsoleLanguage))
                    {
                        session.DeviceConsoleLanguage = device.ConsoleLanguage.ToLower();
                    }
                    else
                    {
                        session.DeviceConsoleLanguage = GetDeviceConsoleLanguage(clientIpAddress);
                    }

                    // Must run after the session is fully populated, because the timer callback
                    // reads SessionID, DeviceUrl and DevicePort from it on a thread-pool thread.
                    StartInitiateLoginTimer(session);
                    LogAppMessage.LogInfoVerbose("[InitAuthenticationSession return]");
                }
            }
            catch (OverflowException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);            
            }
            catch (ArgumentException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);
            }
            catch (FaultException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);
            }
            catch (CommunicationException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);
            }
            catch (TimeoutException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);
            }
            catch (NotSupportedException ex)
            {
                LogAppMessage.LogError("Exception in InitAuthenticationSessionResponse", ex);
            }

            return new InitAuthenticationSessionResponse();
        }

        public ValidateAndContinueResponse1 ValidateAndContinue(ValidateAndContinueRequest1 request)
        {
            // Message-contract wrapper: it unwraps the request, delegates to the overload below
            // and wraps that overload's response.
            return new ValidateAndContinueResponse1(ValidateAndContinue(request.ValidateAndContinueRequest));
        }

        public CloseSessionResponse CloseSession(Services.Interfaces.CloseSessionRequest1 request)
        {
            // Same wrapping pattern, delegating to the CloseSession overload that takes the inner
            // request.
            return this.CloseSession(request.CloseSessionRequest);
        }

        private String GetDeviceConsoleLanguage(String ipAddress)
        {
            // Ignores the address and always returns the lowercased default language.
            return defaultConsoleLanguage.ToLower();
        }

        public string SayHello(string msg)
        {
            // Echo, for example SayHello("device") returns "Hello device".
            return "Hello " + msg;
        }

        public void UnrecognizedMessageHandler(Message msg)
        {
            // Logs the full message text of a request that matches no operation; nothing is
            // returned.
            LogAppMessage.LogInfoVerbose("Unrecognized message:\n" + msg.ToString());
        }

        /// <summary>
        /// Advances the login dialog by one step per call, driven by LastFieldID. An empty ID
        /// returns the user-name prompt. UserName stores and checks the name, then asks for the
        /// password or asks for the name again with an error. Any other ID stores the value as the
        /// password. Only the password step can end the dialog, with AccessAllowed or an
        /// Unauthorized fault.
        /// </summary>
        public ValidateAndContinueResponse ValidateAndContinue(ValidateAndContinueRequest request)
        {
            ValidateAndContinueResponse response = new ValidateAndContinueResponse();
            try
            {
                // The value is masked in the log only when LastFieldID is exactly the password
                // field ID.
                LogAppMessage.LogInfoVerbose("ValidateAndContinue() request received:\n" +
                                   "\tLastFieldID:\t" + request.LastFieldID + "\n" +
                                   "\tLastFieldValue:\t" + (request.LastFieldID == ValidateAndContinueField_Codeword ? "********" : request.LastFieldValue) + "\n" +
                                   "\tSessionID:\t" + request.SessionID);


                // A malformed session ID makes new Guid throw FormatException, which is caught
                // below, so the device gets an empty response rather than a fault. An unknown ID
                // that is a well-formed GUID raises the NoSuchSession fault.
                CASessionState session = sessions.Get(new Guid(request.SessionID.Trim()));
                if (session == null)
                {
                    // ThrowSoapException always throws, so the code below never uses a null
                    // session.
                    ThrowSoapException(SoapExceptionType.NoSuchSessionException);
                }
                if (String.IsNullOrEmpty(request.LastFieldID))
                {
                    response.Prompt = CreatePrompt(PromptTypes.UserName, null, session.DeviceConsoleLanguage);
                }
                else if (request.LastFieldID == ValidateAndContinueField_UserName)
                {
                    // The name is stored before it is checked, so a rejected name stays in the
                    // session until the next submission overwrites it.
                    session.UserName = request.LastFieldValue;
                    String validationError;
                    if (!ValidateUserName(session.UserName, out validationError))
                    {
                        response.Prompt = CreatePrompt(PromptTypes.UserName, validationError, session.DeviceConsoleLanguage);
                    }
                    else
                    {
                        response.Prompt = CreatePrompt(PromptTypes.Password, null, session.DeviceConsoleLanguage);
                    }
                }
                else
                {
                    session.UserCredential = request.LastFieldValue;
                    String validationError;
                    if (!ValidatePassword(session.UserCredential, out validationError))
                    {
                        response.Prompt = CreatePrompt(PromptTypes.Password, validationError, session.DeviceConsoleLanguage);
                    }
                    else
                    {
                        String userName = session.UserName;
                        String password = session.UserCredential;

                        // The session is removed before the LDAP check, so one non-empty password
                        // ends the session. After a failed bind the device gets the Unauthorized
                        // fault, and any later call with the same ID gets NoSuchSession.
                        sessions.Remove(session.SessionID);

                        LdapUser ldapUser = AuthenticateUser(userName, password);
                        if (ldapUser != null)
                        {
                            var accessAllowed = new AccessAllowedType();
                            accessAllowed.AuthenticationServer = null;
                            // Under the XmlSerializer "Specified" convention,
                            // AuthenticationTypeSpecified set to false leaves AuthenticationType
                            // out of the message.
                            accessAllowed.AuthenticationType = AuthenticationType.xeKERBEROS;
                            accessAllowed.AuthenticationTypeSpecified = false;
                            accessAllowed.NetworkPassword = password;
                            accessAllowed.EmailAddress = ldapUser.EmailAddress;
                            accessAllowed.NetworkUserName = ldapUser.UserName;
                            accessAllowed.AcctUserID = $"{ldapUser.DomainName}\\{ldapUser.UserName}";
                            accessAllowed.AcctAcctID = " ";

                            response.AccessAllowed = accessAllowed;
                        }
                        else
                        {
                            ThrowSoapException(SoapExceptionType.UnauthorizedException);
                        }
                    }
                }
            }
            catch (CommunicationException ex)
            {
                // FaultException derives from CommunicationException. This rethrow lets the faults
                // raised by ThrowSoapException reach the device instead of being logged and
                // swallowed.
                if (ex is FaultException)
                    throw;
                LogAppMessage.LogError("Exception in ValidateAndContinueResponse:", ex);
            }
            catch (ArgumentException ex)
            {
                LogAppMessage.LogError("Exception in ValidateAndContinueResponse:", ex);
            }
            catch (FormatException ex)
            {
                LogAppMessage.LogError("Exception in ValidateAndContinueResponse:", ex);
            }
            catch (TimeoutException ex)
            {
                LogAppMessage.LogError("Exception in ValidateAndContinueResponse:", ex);
            }
            return response;
        }

        private LdapUser AuthenticateUser(String networkUserName, String passWord)
        {
            LdapUser ldapUser = null;

            CWWLibLdapServiceClient ldapClient = null;
            try
            {
                string domain, userName;
                ParseNetworkName(networkUserName, out domain, out userName);

                // If the domain or username are null or empty bail.
                if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(userName))
                {
                    return null;
                }

                LdapUserQuery query = new LdapUserQuery();
                query.DomainName = domain;
                query.UserName = userName;
                query.Password = passWord;

                ldapUser = FindUser(query);
            }
            catch (ArgumentException ex)
            {
                LogAppMessage.LogError(ex);
            }
            finally
            {
                if (ldapClient != null)
                {
                    if (ldapClient.State != CommunicationState.Closing &&
                        ldapClient.State != CommunicationState.Closed)
                    {
                        ldapClient.Close();
                    }
                }
            }
            return ldapUser;
        }

        /// <summary>
        /// Does the actual authentication. The DirectoryEntry carries the user's own credentials,
        /// so the bind happens when FindOne runs, and wrong credentials surface as a COMException
        /// that is logged verbosely and turned into null. A found account yields an LdapUser with
        /// the query's domain, name and password, plus an email address when the account has one.
        /// </summary>
        private LdapUser FindUser(LdapUserQuery userQuery)
        {
          try
          {
            string effectiveUserName = $"{userQuery.DomainName.Trim()}\\{userQuery.UserName.Trim()}";
            using (var entry = new DirectoryEntry("LDAP://" + userQuery.DomainName, effectiveUserName, userQuery.Password, AuthenticationTypes.Secure))
            {
              using (var searcher = new DirectorySearcher(entry))
              {
                // The typed name is escaped with SecurityCommon.EscapeLDAPSearchFilter before it
                // goes into the SAMAccountName filter, so filter metacharacters in it are not read
                // as filter syntax.
                searcher.Filter = $"(SAMAccountName={SecurityCommon.EscapeLDAPSearchFilter(userQuery.UserName)})";
                searcher.PropertiesToLoad.Add("mail");

                SearchResult searchResult = null;

                searchResult = searcher.FindOne();

                searcher.Dispose();

                entry.Dispose();

                if (null != searchResult)
                {
                  var user = new LdapUser();
                  user.DomainName = userQuery.DomainName;
                  user.UserName = userQuery.UserName;
                  user.Password = userQuery.Password;
                  // Only the first mail value is used; without one, EmailAddress stays null.
                  if (searchResult.Properties.Count > 0 && searchResult.Properties["mail"].Count > 0)
                  {
                    user.EmailAddress = searchResult.Properties["mail"][0].ToString();
                  }
                  return user;
                }
                else
                    return null;
              }
            }

          }
          catch (System.Runtime.InteropServices.COMException cex)
          {
                LogAppMessage.LogInfoVerbose("Error authenticating user for Obrefen Secure Access: " + cex.ToString());
                return null;
          }
          catch (CommunicationException cex)
          {
            LogAppMessage.LogError("Error authenticating user for Obrefen Secure Access:", cex);
            return null;
          }
          catch (TimeoutException tex)
          {
            LogAppMessage.LogError("Error authenticating user for Obrefen Secure Access:", tex);
            return null;
          }
          catch (ArgumentException ex)
          {
            LogAppMessage.LogError("Error authenticating user for Obrefen Secure Access:", ex);
            return null;
          }
        }

        /// <summary>
        /// Maps a prompt kind to its field ID, translation key and masking. The user-name prompt is
        /// shown in clear text and the password prompt masked.
        /// </summary>
        private PromptType CreatePrompt(PromptTypes prompt, String shortMessage, String langID)
        {
            String fieldID = null;
            String promptName = null;
            bool maskInput = false;
            switch (prompt)
            {
                case PromptTypes.UserName:
                    fieldID = ValidateAndContinueField_UserName;
                    promptName = "SDE_ENTER_USER_NAME5";
                    maskInput = false;
                    break;
                case PromptTypes.Password:
                    fieldID = ValidateAndContinueField_Codeword;
                    promptName = "SDE_ENTER_PASSWORD1";
                    maskInput = true;
                    break;
            }

            return CreatePrompt(fieldID, promptName, shortMessage, maskInput, langID);
        }

        /// <summary>
        /// Builds the prompt sent to the device. The window title is the validation error key when
        /// there is one and the network-login key otherwise. Every key goes through LocalizeString,
        /// so an untranslated key is shown as the raw key. Example: after a rejected user name,
        /// FieldName comes from "SDE_ENTER_USER_NAME5" and both ShortMessage and WindowTitle come
        /// from "SDE_PLEASE_REENTER_USER".
        /// </summary>
        private PromptType CreatePrompt(String fieldID, String fieldName, String shortMessage, bool maskInput, String langID)
        {
            String windowTitle = "SDE_NETWORK_LOGIN";
            if (!String.IsNullOrEmpty(shortMessage))
            {
                windowTitle = shortMessage;
            }

            PromptType prompt = new PromptType();
            prompt.DefaultValue = "";
            prompt.FieldID = fieldID;
            // A space is appended to the translated field name, even when the translation is
            // missing and the raw key is used.
            prompt.FieldName = LocalizeString(fieldName, langID) + 
                " ";
            // With no validation error, ShortMessage stays null, because LocalizeString returns
            // null or empty input unchanged.
            prompt.ShortMessage = LocalizeString(shortMessage, langID);
            prompt.WindowTitle = LocalizeString(windowTitle, langID);
            prompt.MaskInput = maskInput;
            prompt.MaskInputSpecified = true;
            return prompt;
        }

        private bool ValidateUserName(String userName, out String validationError)
        {
            //user name should look like domain\username
            Regex rx = new Regex("\\w+\\\\\\w+");
            if (!rx.IsMatch(userName))
            {
                validationError = "SDE_PLEASE_REENTER_USER";
                return false;
            }

            validationError = null;
            return true;
        }

        private bool ValidatePassword(String password, out String validationError)
        {
            // Only emptiness is checked here; the real password check is the LDAP bind in
            // FindUser.
            if (string.IsNullOrEmpty(password))
            {
                validationError = "SDE_INVALID_PASSWORD_PLEASE";
                return false;
            }
            validationError = null;
            return true;
        }

        /// <summary>
        /// Returns the translation of a key in the given language. It returns the key itself when
        /// the key has no translation or the table could not be fetched.
        /// </summary>
        private String LocalizeString(String instr, String langID)
        {
            if (String.IsNullOrEmpty(instr))
            {
                return instr;
            }
            lock (syncLock)
            {
                var dict = GetLanguageDictionary(langID);
                if (dict != null && dict.ContainsKey(instr))
                {
                    return dict[instr];
                }
                return instr;
            }
        }

        /// <summary>
        /// Fills the cache lazily. The first request for a language calls GetTranslations while
        /// holding syncLock, so callers for any language wait during that remote call. A stored
        /// null from a failed fetch is fetched again on each later request until one succeeds.
        /// </summary>
        private Dictionary<String, String> GetLanguageDictionary(String langID)
        {
            lock (syncLock)
            {
                if (!languageDictionaries.ContainsKey(langID))
                {
                    languageDictionaries.Add(langID, GetTranslations(langID));
                }
                else if (languageDictionaries.ContainsKey(langID) && null == languageDictionaries[langID])
                {
                    languageDictionaries[langID] = GetTranslations(langID);
                }
            }
            return languageDictionaries[langID];
        }

        /// <summary>
        /// The switch only logs the reason; the session is removed whatever the reason. Errors of
        /// the caught types are logged, and an empty response is always returned.
        /// </summary>
        public CloseSessionResponse CloseSession(CloseSessionRequest request)
        {
            try
            {
                LogAppMessage.LogInfoVerbose("[Received CloseSession: sessionID=" + request.SessionID + "]");
                switch (request.Reason)
                {
                    case CloseSessionReasonType.xeFailedNetworkLogin:
                        LogAppMessage.LogInfoVerbose(" reason: xeFailedNetworkLogin");
                        break;
                    case CloseSessionReasonType.xeOther:
                        LogAppMessage.LogInfoVerbose(" reason: xeOther");
                        break;
                    case CloseSessionReasonType.xePowerOn:
                        LogAppMessage.LogInfoVerbose(" reason: xePowerOn");
                        break;
                    case CloseSessionReasonType.xeUnusableInformation:
                        LogAppMessage.LogInfoVerbose(" reason: xeUnusableInformation");
                        break;
                    case CloseSessionReasonType.xeUserInitiated:
                        LogAppMessage.LogInfoVerbose(" reason: xeUserInitiated");
                        break;
                    default:
                        LogAppMessage.LogInfoVerbose(" unknown reason");
                        break;
                }
                sessions.Remove(new Guid(request.SessionID.Trim()));
                LogAppMessage.LogInfoVerbose("[CloseSession accepted]");
            }
            catch (ArgumentException ex)
            {
                LogAppMessage.LogError("Exception in CloseSession", ex);
            }
            catch (NotSupportedException ex)
            {
                LogAppMessage.LogError("Exception in CloseSession", ex);
            }
            return new CloseSessionResponse();
        }

        /// <summary>
        /// Always throws FaultException&lt;AbortException&gt; with the reason "AbortException" and
        /// a receiver fault code, so callers rely on it never returning.
        /// </summary>
        private void ThrowSoapException(SoapExceptionType exType)
        {
            SoapExceptionDetails exDetails = GetSoapExceptionDetails(exType);
            LogAppMessage.LogInfoVerbose(string.Format("Throwing SOAP exception:\r\nMessage: {0}, ResidualText: {1}, LoggedReason: {2}.", exDetails.Message ?? "null", exDetails.ResidualText ?? "null", exDetails.LoggedReason ?? "null"));
            throw new FaultException<AbortException>(
                new AbortException() { LoggedReason = exDetails.LoggedReason, ResidualText = exDetails.ResidualText },
                new FaultReason("AbortException"),
                FaultCode.CreateReceiverFaultCode("soap:Server", ""));
        }

        /// <summary>
        /// Maps each fault kind to its texts. Only the unauthorized case fills ResidualText and
        /// LoggedReason, so the device receives them only after a failed login. Any other value
        /// falls back to its enum name as the message.
        /// </summary>
        private SoapExceptionDetails GetSoapExceptionDetails(SoapExceptionType exType)
        {
            switch (exType)
            {
                case SoapExceptionType.UnauthorizedException:
                    return new SoapExceptionDetails("USER IS NOT AUTHORIZED", "USER IS NOT AUTHORIZED", "USER IS NOT AUTHORIZED", SoapExceptionSoureType.Server);
                case SoapExceptionType.NoSuchSessionException:
                    return new SoapExceptionDetails("Invalid session ID", null, null, SoapExceptionSoureType.Client);
                case SoapExceptionType.UnrecognizedFieldException:
                    return new SoapExceptionDetails("Unrecognized field", null, null, SoapExceptionSoureType.Client);
                default:
                    return new SoapExceptionDetails(exType.ToString(), null, null, SoapExceptionSoureType.Server);
            }
        }

        /// <summary>
        /// Reads the remote endpoint from the current WCF operation context, so it must run on the
        /// request thread, as InitAuthenticationSession does. If the property is missing, ipAddress
        /// stays null and port stays 0.
        /// </summary>
        private void GetClientIpAndPort(out string ipAddress, out int port)
        {
            ipAddress = null;
            port = 0;
            try
            {
                RemoteEndpointMessageProperty clientEndpoint =
                           OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;

                if (clientEndpoint != null)
                {
                    ipAddress = clientEndpoint.Address;
                    port = clientEndpoint.Port;
                }
            }
            catch (CommunicationException cex)
            {
                LogAppMessage.LogError(cex.ToString());
            }
            catch (TimeoutException tex)
            {
                LogAppMessage.LogError(tex.ToString());
            }
            catch (ArgumentException aex)
            {
                LogAppMessage.LogError(aex.ToString());
            }
        }

        private void ParseNetworkName(String networkName, out String domain, out String userName)
        {
            int separatorPosition = networkName.LastIndexOf('\\');
            if (separatorPosition > -1)
            {
                domain = networkName.Substring(0, separatorPosition);
                userName = networkName.Substring(separatorPosition + 1);
            }
            else
            {
                // Without a backslash both outputs are null, which AuthenticateUser treats as a
                // failed login.
                domain = userName = null;
            }
        }

        /// <summary>
        /// Creates a one-shot timer with a due time of InitiateLoginTimerInterval (200 ms) and an
        /// Infinite period, so CallDeviceInitiateLogin runs exactly once on a thread-pool thread
        /// with the session as its state.
        /// </summary>
        private void StartInitiateLoginTimer(CASessionState session)
        {
            LogAppMessage.LogInfoVerbose(string.Format("[In StartInitiateLoginTimer(sessionID={0})]", session.SessionID));

            //(It would be better to call CallDeviceInitiateLogin() method directly but Soap doesn't allow this nice thing to happen!
            //(So we assign small timeout and let the device know it can call back  immediately
            initiateLoginTimer = new System.Threading.Timer(CallDeviceInitiateLogin, session, InitiateLoginTimerInterval, System.Threading.Timeout.Infinite);

        }

        /// <summary>
        /// Timer callback that tells the device to start the login dialog for this session. It runs
        /// outside any WCF request, so failures can only be logged. For test session IDs the call
        /// is replaced by a 100 ms sleep and no device is contacted.
        /// </summary>
        private void CallDeviceInitiateLogin(object sessionStateObj)
        {
            CASessionState session = (CASessionState)sessionStateObj;
            LogAppMessage.LogInfoVerbose(string.Format("[In CallDeviceInitiateLogin(sessionID={0}, url={1}, port={2})]", session.SessionID, session.DeviceUrl, session.DevicePort));

            SmartAuthenticationDevicePortClient client = null;
            try
            {
                InitiateLoginRequest request = new InitiateLoginRequest();
                request.SessionID = session.SessionID.ToString();
                EndpointAddress address = new EndpointAddress(session.DeviceUrl);

                //This refers to endpoint that is defined in app.config file. It granulates to service method invoked in the call
                //so for each given device only one endpoint is needed!
                client = new SmartAuthenticationDevicePortClient("CADeviceEndpoint", address);

                LogAppMessage.LogInfoVerbose("[Calling device's InitiateLogin]");
                if (IsTestSessionID(session.SessionID.ToString()))
                {
                    LogAppMessage.LogInfoVerbose("[InitiateLogin: IsTestSessionID = true, sleep(100)]");
                    System.Threading.Thread.Sleep(100);
                }
                else
                {
                    client.InitiateLogin(request);
                }
                LogAppMessage.LogInfoVerbose("[Post call to InitiateLogin]");
            }
            catch (CommunicationException cex)
            {
                // The null check only decides whether session details are included in the log
                // message.
                if (null == session)
                {
                    LogAppMessage.LogError(cex);
                }
                else
                {
                    LogAppMessage.LogError(String.Format("Error in CallDeviceInitiateLogin(sessionID={0}, url={1}, port={2})", session.SessionID, session.DeviceUrl, session.DevicePort), cex);
                }
            }
            catch (TimeoutException tex)
            {
                if (null == session)
                {
                    LogAppMessage.LogError(tex);
                }
                else
                {
                    LogAppMessage.LogError(String.Format("Error in CallDeviceInitiateLogin(sessionID={0}, url={1}, port={2})", session.SessionID, session.DeviceUrl, session.DevicePort), tex);
                }
            }
            catch (ArgumentException aex)
            {
                if (null == session)
                {
                    LogAppMessage.LogError(aex);
                }
                else
                {
                    LogAppMessage.LogError(String.Format("Error in CallDeviceInitiateLogin(sessionID={0}, url={1}, port={2})", session.SessionID, session.DeviceUrl, session.DevicePort), aex);
                }
            }
            finally
            {
                // A faulted channel is aborted rather than closed, because Close on a faulted WCF
                // channel throws; a client that is already closed is left alone.
                if (null != client && client.State != CommunicationState.Closed)
                {
                    if (client.State == CommunicationState.Faulted)
                        client.Abort();
                    else
                        client.Close();
                }
            }
        }
    }
}
