/*
 * Gives the XSS Web Forms pages one static access point to per-user state held in ASP.NET session,
 * plus localized text lookup. Paging counters and printer-login values sit under their own session
 * keys, read through GetSessionValue and SetSessionValue, which tolerate a missing context or
 * session. Connection, user, login flag, language, asset and incident data live together in one
 * SessionData object under the "SessionData" key, and their setters write only into an existing
 * SessionData. InitSession must therefore run early in a request: it creates that object and then
 * calls InitializeConnection, which picks the language, opens the connection and resolves the
 * device asset from an IP address. Several members are plain static fields, so their values are
 * shared by every user of the application rather than stored per session.
 */
namespace XSS
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Diagnostics;
    using XSMController;
    using Obrefen.CWW.CWWLib;
    using System.Security;
    using Obrefen.CWW.CWWLib.EIP;

    using MimeZo.SecurityProvider;

    public static class Globals
    {
        private static string _PrinterUsername;
        private static string _PrinterUserID;
        private static string _SessionInfoData;
        private static bool _SessionInfoDataSuccess;
        private static string _SpecifiedService;
        private static int _StartingServiceNumber;
        private static int _NumberOfServices;
        private static int _StartingIncidentNumber;
        private static int _NumberOfIncidents;
        private static string _IncidentSummaryReferrer;
        private static string _thirdPartyEmailAddress;

        /// <summary>
        /// Backed by a static field, not the session, so every user and request sees whatever value
        /// was last assigned.
        /// </summary>
        public static string ThirdPartyEmailAddress
        {
            get { return Globals._thirdPartyEmailAddress; }
            set { Globals._thirdPartyEmailAddress = value; }
        }

        public static string IncidentSummaryReferrer
        {
            get { return Globals._IncidentSummaryReferrer; }
            set { Globals._IncidentSummaryReferrer = value; }
        }

        /// <summary>
        /// Stored as a boxed int under its own session key; reads return 0 when the key is absent
        /// or there is no session, and writes are dropped when there is no session.
        /// </summary>
        public static int StartingServiceNumber
        {
            get { return GetSessionInt("StartingServiceNumber"); }
            set { SetSessionValue("StartingServiceNumber", value); }
        }

        public static int NumberOfServices
        {
            get { return GetSessionInt("NumberOfServices"); }
            set { SetSessionValue("NumberOfServices", value); }
        }

        public static int StartingIncidentNumber
        {
            get { return GetSessionInt("StartingIncidentNumber"); }
            set { SetSessionValue("StartingIncidentNumber", value); }
        }

        public static int NumberOfIncidents
        {
            get { return GetSessionInt("NumberOfIncidents"); }
            set { SetSessionValue("NumberOfIncidents", value); }
        }

        public static string SpecifiedService
        {
            get { return Globals._SpecifiedService; }
            set { Globals._SpecifiedService = value; }
        }

        /// <summary>
        /// Static and shared like the other field-backed members; it starts as the value set in the
        /// _thirdPartyXSMLogin initializer below.
        /// </summary>
        public static string ThirdPartyXSMLogin
        {
            get { return Globals._thirdPartyXSMLogin; }
            set { Globals._thirdPartyXSMLogin = value; }
        }

        /// <summary>
        /// True only when SessionInfoDataSuccess is true and PrinterUsername is non-null; a stored
        /// username of "null" reads back as null, so it counts as not authenticated.
        /// </summary>
        public static bool IsUserAuthenticatedOnPrinter
        {
            get
            {
                if (!SessionInfoDataSuccess)
                    return false;
                if (!string.IsNullOrEmpty(PrinterUsername))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Builds a new GlobalSettings on each call and treats any non-empty gs_smtpServer as
        /// configured.
        /// </summary>
        public static bool IsXDMEmailConfigured
        {
            get
            {
                if (!string.IsNullOrEmpty(new GlobalSettings().gs_smtpServer))
                    return true;
                return false;
            }
        }

        public static string PrinterUsername
        {
            get
            {
                string printerUsername = GetSessionValue("PrinterUsername") as string;
                // The literal text "null" is treated the same as a missing or empty value, so
                // callers only ever see a real username or null.
                if (string.IsNullOrEmpty(printerUsername) || printerUsername == "null")
                    return null;
                else
                    return printerUsername;
            }
            set
            {
                SetSessionValue("PrinterUsername", value);
            }
        }

        public static string PrinterUserID
        {
            get
            {
                string printerUserID = GetSessionValue("PrinterUserID") as string;
                if (string.IsNullOrEmpty(printerUserID) || printerUserID == "null")
                    return null;
                else
                    return printerUserID;
            }
            set { SetSessionValue("PrinterUserID", value); }
        }

        public static string SessionInfoData
        {
            // Never returns null: a missing key or a non-string value yields "".
            get { return (GetSessionValue("SessionInfoData") as string) ?? ""; }
            set { SetSessionValue("SessionInfoData", value); }
        }

        public static bool SessionInfoDataSuccess
        {
            get
            {
                object success = GetSessionValue("SessionInfoDataSuccess");
                // A missing value reads as false; any stored value is cast to bool, so only
                // booleans may be stored under this key.
                return success != null && (bool)success;
            }
            set { SetSessionValue("SessionInfoDataSuccess", value); }
        }

        /// <summary>
        /// Returns null outside a request or when the current handler has no session state, so
        /// session-backed getters fall back to their defaults there.
        /// </summary>
        private static object GetSessionValue(string key)
        {
            HttpContext context = HttpContext.Current;
            return (context != null && context.Session != null) ? context.Session[key] : null;
        }

        private static int GetSessionInt(string key)
        {
            object number = GetSessionValue(key);
            // Assumes anything stored under the key is a boxed int; a missing value yields 0.
            return number != null ? (int)number : 0;
        }

        /// <summary>
        /// Writes are silently skipped when there is no HttpContext or session, for example on
        /// threads outside a request.
        /// </summary>
        private static void SetSessionValue(string key, object value)
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.Session != null)
                context.Session[key] = value;
        }

        /// <summary>
        /// Static auto-properties, so these are shared across all sessions rather than kept per
        /// user.
        /// </summary>
        public static DeviceInformation DeviceInformation { get; set; }

        public static Exception LastException { get; set; }

        private static string _thirdPartyXSMLogin = "xdmtest";

        public static string EquitracCustomer
        {
            get
            {
                return GetEquitracCustomer();
            }
        }
        /// <summary>
        /// Derives the customer name from the current incident's description. For example, with a
        /// prefix "Submitted by: " and the description "Submitted by: Acct42 - dept", Replace gives
        /// "Acct42 - dept" and the split keeps "Acct42". If the description does not start with the
        /// prefix, ret stays "" and the result is "". CurrentIncident must be non-null, and Replace
        /// removes every occurrence of the prefix, not just the leading one.
        /// </summary>
        private static string GetEquitracCustomer()
        {
            string ret = "";

            if (!string.IsNullOrEmpty(CurrentIncident.Description))
            {
                // The prefix is whatever GetString returns for the current language, so the
                // description must begin with exactly that text.
                if (CurrentIncident.Description.StartsWith(GetString("SDE_SUBMITTED_BY")))
                {
                    //Substitute: eg: SDE_SUBMITTED_BY = "Submitted by: "
                    ret = CurrentIncident.Description.Replace(GetString("SDE_SUBMITTED_BY"), string.Empty);
                }
                //Strip out special characters from Equitrac which cause page render problems
                if (ret.Contains(" - "))
                    ret = ret.Split(new[] { " - " }, StringSplitOptions.None)[0];
            }
            return ret;
        }

        public static string EquitracEmail
        {
            get
            {
                return GetEquitracEmail();
            }
        }

        /// <summary>
        /// Same prefix check as the customer lookup, but with no " - " split: "From Address: X"
        /// becomes "X", and anything without the prefix yields "". CurrentIncident must be
        /// non-null.
        /// </summary>
        private static string GetEquitracEmail()
        {
            string ret = "";

            if (!string.IsNullOrEmpty(CurrentIncident.Description) &&
                   CurrentIncident.Description.StartsWith(GetString("SDE_FROM_ADDRESS")))
            {
                //Substitute: eg: SDE_FROM_ADDRESS = "From Address: "
                ret = CurrentIncident.Description.Replace(GetString("SDE_FROM_ADDRESS"), string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// Appends a header line stamped with DateTime.Now, then the message, to log.txt in
        /// logFileDir, creating the folder if needed. If any of the listed exceptions occurs, an
        /// entry naming the file is written to the Application event log instead. Other exception
        /// types propagate to the caller.
        /// </summary>
        public static void writeLogFile(string logFileDir, string msg)
        {
            string segStart = string.Format("********** {0} **********", DateTime.Now);
            string segSource = msg;
            const string strLogFile = "log.txt";

            string logFileName = string.Empty;
            try
            {
                // The path is computed before any file-system call, so the catch blocks can name
                // the file; if Combine itself throws, the message shows an empty name.
                logFileName = System.IO.Path.Combine(logFileDir, strLogFile);

                if (!System.IO.Directory.Exists(logFileDir))
                    System.IO.Directory.CreateDirectory(logFileDir);

                if (System.IO.Directory.Exists(logFileDir))
                {
                    logFileName = System.IO.Path.Combine(logFileDir, strLogFile);
                    // A new file is created through an appending StreamWriter, while an existing
                    // one gets two AppendAllLines calls, each of which opens and closes the file.
                    if (!System.IO.File.Exists(logFileName))
                    {
                        using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(logFileName, true))
                        {
                            outfile.WriteLine(segStart);
                            outfile.WriteLine(segSource);
                            outfile.Close();
                        }
                    }
                    else
                    {
                        string[] lines = { segStart };
                        System.IO.File.AppendAllLines(logFileName, lines);
                        lines = new[] { segSource };
                        System.IO.File.AppendAllLines(logFileName, lines);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                // All catch blocks write the same event-log message; the exception detail is not
                // included.
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (UnauthorizedAccessException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (System.ArgumentException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (System.NotSupportedException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (System.ObjectDisposedException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (System.FormatException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
            catch (System.Security.SecurityException ex)
            {
                EventLog elog = new EventLog("Application");
                elog.Source = "Obrefen CentreWare Web";
                elog.WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logFileName));
            }
        }

        /// <summary>
        /// Marked Serializable so it can be held in out-of-process session modes, which also need
        /// the referenced connection, asset and incident types to serialize. User starts as "-",
        /// the same value LogOut restores.
        /// </summary>
        [Serializable]
        public class SessionData
        {
            public string User = "-";
            public bool LoggedIn;
            public XDMConnection CurrentConnection;
            public XDMAsset CurrentAsset;
            public XDMIncident[] CurrentIncidentList;
            public XDMIncident CurrentIncident;
            public string CurrentLanguage;
            public string CurrentViewState;
        }
        private static string SessionDataString = "SessionData";

        /// <summary>
        /// Resolves to C:\Temp on Windows; it is public and static, so changing it redirects all
        /// later log writes.
        /// </summary>
        public static string logFileDir = @"C:" + System.IO.Path.DirectorySeparatorChar + @"Temp";

        /// <summary>
        /// Rebuilds session state when there is no SessionData yet, or when the query string has a
        /// FirstLoad parameter. The new SessionData is stored before InitializeConnection because
        /// the CurrentLanguage, CurrentConnection and CurrentAsset setters only write into an
        /// existing object. If InitializeConnection throws, the empty SessionData stays in place
        /// and the counters are not reset, so later calls skip rebuilding unless FirstLoad is
        /// present.
        /// </summary>
        public static void InitSession()
        {
            if ((HttpContext.Current.Session[SessionDataString] == null) ||
                (HttpContext.Current.Request.QueryString["FirstLoad"] != null))
            {
                XSS.Globals.SessionData sd = new XSS.Globals.SessionData();

                HttpContext.Current.Session[Globals.SessionDataString] = sd;

                Stopwatch swXDMConnection = new Stopwatch();
                swXDMConnection.Start();
                InitializeConnection();
                swXDMConnection.Stop();
                // TotalSeconds is logged as a fractional number of seconds, formatted with the
                // current culture.
                string xdmConnectionElapsed = "InitializeConnection Elapsed= " + swXDMConnection.Elapsed.TotalSeconds.ToString() + Environment.NewLine;
                writeLogFile(logFileDir, xdmConnectionElapsed);

                // The chained assignment zeroes both starting numbers; NumberOfServices and
                // NumberOfIncidents keep their previous session values.
                StartingIncidentNumber = StartingServiceNumber = 0;
            }
        }

        private static string _LoginSessionData = "";
        /// <summary>
        /// Static field, so this value is shared by all sessions, not kept per user.
        /// </summary>
        public static string LoginSessionData
        {
            get { return _LoginSessionData; }
            set
            {
                _LoginSessionData = value;
            }
        }

        /// <summary>
        /// Returns null when no SessionData exists; otherwise returns its User, which is "-" until
        /// a login sets it.
        /// </summary>
        public static string User
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.User;
                }
                else
                {
                    return null;
                }
            }
            // The value is stored only when ValidateRequestData accepts it, otherwise the old name
            // stays. Without SessionData the setter writes null to an already-empty key, so
            // nothing is stored until InitSession has run.
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(value, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.String))
                        {
                            sessionData.User = value;
                        }
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        public static bool LoggedIn
        {
            get
            {
                // False whenever InitSession has not yet created SessionData.
                return ((HttpContext.Current.Session[Globals.SessionDataString] != null)
                    && ((HttpContext.Current.Session[Globals.SessionDataString] as SessionData).LoggedIn));

            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        sessionData.LoggedIn = value;
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }

        }

        public static XDMConnection CurrentConnection
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.CurrentConnection;
                }
                else
                    return null;
            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    Object connection;

                    if (sessionData != null)
                    {
                        // This overload hands back the accepted object through connection, and
                        // that returned object is what gets stored, not value itself.
                        if (Obrefen.CWW.CWWLib.SecurityCommon.ValidateRequestData(out connection, value, typeof(XDMConnection), "")==true)
                        {
                            sessionData.CurrentConnection = (XSMController.XDMConnection)connection;
                        }
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;

                }
            }
        }

        /// <summary>
        /// With SessionData present this returns the stored language, which is null until something
        /// sets it. Without SessionData it derives a language from the browser list: for ["fr-CA",
        /// "en;q=0.8"], GetXDMLang("fr-CA") returns "fr", which wins. If no entry is supported,
        /// "en" is returned.
        /// </summary>
        public static string CurrentLanguage
        {
            get
            {
                string ret = "en";

                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = (SessionData)HttpContext.Current.Session[Globals.SessionDataString];

                    if (sessionData != null)
                    {
                        ret = sessionData.CurrentLanguage;
                    }
                }   // if (HttpContext.Current.Session[SessionDataString] != null)
                else
                {
                    string[] langs = HttpContext.Current.Request.UserLanguages;
                    if (langs != null)
                    {
                        for (int i = 0; i < langs.Length; i++)
                        {
                            string xdmLang = GetXDMLang(langs[i]);
                            if ((xdmLang != null) && (xdmLang != ""))
                            {
                                ret = xdmLang;
                                break;
                            }
                        }
                    }   // if (langs != null)
                }
                return ret;
            }
            // Like User, a value is stored only if ValidateRequestData accepts it, and only into
            // an existing SessionData.
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(value, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.String))
                        {
                            sessionData.CurrentLanguage = value;
                        }
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        /// <summary>
        /// Unlike the string setters, the asset, incident list and incident setters store their
        /// values without a validation step, but still only into an existing SessionData.
        /// </summary>
        public static XDMAsset CurrentAsset
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.CurrentAsset;
                }
                else
                    return null;
            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        sessionData.CurrentAsset = value;
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        public static XDMIncident[] CurrentIncidentList
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.CurrentIncidentList;
                }
                else
                    return null;
            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        sessionData.CurrentIncidentList = value;
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        public static XDMIncident CurrentIncident
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.CurrentIncident;
                }
                else
                    return null;
            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        sessionData.CurrentIncident = value;
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        /// <summary>
        /// Uses the same validate-then-store rule as the other string properties.
        /// </summary>
        public static string CurrentViewState
        {
            get
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    return sessionData.CurrentViewState;
                }
                else
                    return null;
            }
            set
            {
                if (HttpContext.Current.Session[Globals.SessionDataString] != null)
                {
                    SessionData sessionData = HttpContext.Current.Session[Globals.SessionDataString] as SessionData;
                    if (sessionData != null)
                    {
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(value, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.String))
                        {
                            sessionData.CurrentViewState = value;
                        }
                    }
                    HttpContext.Current.Session[Globals.SessionDataString] = sessionData;
                }
                else
                {
                    HttpContext.Current.Session[Globals.SessionDataString] = null;
                }
            }
        }

        /// <summary>
        /// Requires SessionData to exist already (InitSession sets this up). It first picks a
        /// language from the browser list, then creates the connection and resolves the asset. If
        /// no browser language matched, it finally falls back to the asset's console language.
        /// Connection failures always surface as ConnectionException: existing ones are rethrown,
        /// and anything else is wrapped with InitializationError or AssetError.
        /// </summary>
        public static void InitializeConnection()
        {
            string[] langs = HttpContext.Current.Request.UserLanguages;
            string lang = "en";
            string newLang = string.Empty;
            bool langFound = false;
            if (langs != null)
            {
                for (int i = 0; i < langs.Length; i++)
                {
                    // first test for malicious strings that attackers inject (JS scripts to execute, etc) 
                    if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(langs[i], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.String))
                    {
                       newLang = GetXDMLang(langs[i]);
                    }

                    // newLang only changes when validation passes; a rejected entry leaves it "",
                    // so the loop moves on to the next language.
                    if ((newLang != null) && (newLang != ""))
                    {
                        lang = newLang;
                        langFound = true;
                        break;
                    }
                }
            }
            // The language is stored before the connection attempt, so it is already set even if
            // connecting throws.
            CurrentLanguage = lang;

            try
            {
                Stopwatch swXDMConnection = new Stopwatch();
                swXDMConnection.Start();
                CurrentConnection = XSMController.XDMConnection.CreateConnection();
                swXDMConnection.Stop();
                string xdmConnectionElapsed = "XDMConnection Elapsed= " + swXDMConnection.Elapsed.TotalSeconds.ToString() + Environment.NewLine;
                writeLogFile(logFileDir, xdmConnectionElapsed);
            }
            catch (XSMController.ConnectionException)
            {
                // An existing ConnectionException is rethrown unchanged; any other failure is
                // wrapped as InitializationError below.
                throw;
            }
            catch
            {
                throw XSMController.ConnectionException.CreateException(XSMController.ConnectionException.ErrorType.InitializationError);
            }

            bool ignoreNA = false;
            // The comparison is lower-cased, so "True" or "TRUE" also turn ignoreNA on; any other
            // value leaves it false.
            if ((HttpContext.Current.Request.QueryString["IgnoreNA"] != null) &&
                (HttpContext.Current.Request.QueryString["IgnoreNA"].ToLower() == "true"))
            {
                ignoreNA = true;
            }

            // By default the asset is looked up by the address the request came from; an AssetIP
            // query parameter replaces it with any address the caller supplies.
            string assetIp = HttpContext.Current.Request.UserHostAddress;
            if (HttpContext.Current.Request.QueryString["AssetIP"] != null)
                assetIp = HttpContext.Current.Request.QueryString["AssetIP"];

            try 
            {
                // convert user/specified IP address to an asset
                Stopwatch swXDMConnection = new Stopwatch();
                swXDMConnection.Start();
                CurrentAsset = XSMController.XDMAsset.CreateAssetByIP(assetIp, CurrentConnection, ignoreNA);
                swXDMConnection.Stop();
                string createAssetByIP_Elapsed = "CreateAssetByIP Elapsed = " + swXDMConnection.Elapsed.TotalSeconds.ToString() + Environment.NewLine;
                writeLogFile(logFileDir, createAssetByIP_Elapsed);
            }
            catch (XSMController.ConnectionException ex)
            {
                writeLogFile(logFileDir, ex.ToString());
                throw;
            }
            catch(Exception ex)
            {
                // Unexpected errors are logged in full before being replaced by a generic
                // AssetError, so only the log keeps the original detail.
                writeLogFile(logFileDir, ex.ToString());
                throw XSMController.ConnectionException.CreateException(XSMController.ConnectionException.ErrorType.AssetError);
            }
                        
            // This runs only when no browser language matched. If the console language is also
            // unsupported, the "en" already stored above stays in place.
            if (!langFound &&
                (CurrentAsset != null))
            {
                string xdmLang = GetXDMLang(CurrentAsset.ConsoleLanguage);
                if ((xdmLang != null) && (xdmLang != ""))
                {
                    lang = xdmLang;
                    CurrentLanguage = lang;
                }
            }

        }

        /// <summary>
        /// Runs once per application domain, before the first use of Globals.
        /// </summary>
        static Globals() {
            _LoginSessionData = "";
            _PrinterUsername = "";
            _PrinterUserID = "";
            _SessionInfoData = "";
            _SessionInfoDataSuccess = false;
            _SpecifiedService = "";
            _StartingServiceNumber = 0;
            _NumberOfServices = 0;
            _StartingIncidentNumber = 0;
            _NumberOfIncidents = 0;
            _IncidentSummaryReferrer = "";
            _thirdPartyEmailAddress = "";
        }

        /// <summary>
        /// Maps a culture tag to a supported two-letter code, or "" if there is none. The check is
        /// case-sensitive: "de-DE" gives "de", while "zh-CN", "DE-de" and "e" give "". A code is
        /// accepted only if the dictionary lookup for it succeeds. lang must be non-null, since
        /// Length is read first.
        /// </summary>
        private static string GetXDMLang(string lang)
        {
            string ret = "";
            if (lang.Length > 1)
            {
                string twoLetterLang = lang.Substring(0, 2);
                if ((twoLetterLang == "en") || (twoLetterLang == "de") || (twoLetterLang == "es") || (twoLetterLang == "fr") ||
                    (twoLetterLang == "it") || (twoLetterLang == "pt") || (twoLetterLang == "ja"))
                {
                    try
                    {
                        ((LanguageDictionary)HttpContext.Current.Application["languagedictionary"]).getStringByEnumName(twoLetterLang, "SDE_ERROR");
                        ret = twoLetterLang;
                    } // try
                    catch (System.ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (System.FormatException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (System.OverflowException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                }   // if ((twoLetterLang == "en") || (twoLetterLang == "de") || (twoLetterLang == "es") || (twoLetterLang == "fr") ||
            } // if (lang.Length > 1)

            return ret;
        }

        /// <summary>
        /// False when there is no connection or no XSMUser on it; otherwise it reports the user's
        /// IsAgent flag.
        /// </summary>
        public static bool UserIsAgent()
        {
            if (CurrentConnection == null)
                return false;

            if (CurrentConnection.XSMUser == null)
                return false;

            return (CurrentConnection.XSMUser.IsAgent);
        }

        /// <summary>
        /// Requires CurrentConnection to be non-null. It logs out on the connection first, then
        /// clears the session flag and resets User to the "-" default.
        /// </summary>
        public static void LogOut()
        {
            CurrentConnection.LogOutUser();
            LoggedIn = false;
            User = "-";
        }

        public static bool LogInSystem(string p_User, string p_Password)
        {
            // LoggedIn is read back from the session, so without SessionData this returns false
            // even when LoginUser succeeded.
            LoggedIn = CurrentConnection.LoginUser(p_User, p_Password);
            if (LoggedIn)
            {
                User = p_User;
            }
            return LoggedIn;
        }   // end LogInSystem

        /// <summary>
        /// Clearing the SessionData key makes the next InitSession rebuild everything. Redirect
        /// with endResponse true ends the request, so code after the call does not run.
        /// </summary>
        internal static void FatalError()
        {
            // Reset session data 
            HttpContext.Current.Session[SessionDataString] = null;

            // Redirect to error page
            HttpContext.Current.Response.Redirect("Error.aspx",true);
        }

        public static string GetStringInQuotes(string enumName)
        {
            // Wraps the escaped localized text in single quotes; for example, text "OK" becomes
            // "'OK'".
            return "'" + GetString(enumName) + "'";
        }

        /// <summary>
        /// Looks up enumName in the application-wide language dictionary for CurrentLanguage. If
        /// the lookup throws one of the four caught types, the placeholder "__" + enumName + "__"
        /// is kept; for example, SDE_X yields "__SDE_X__". Either result passes through Escape
        /// before it is returned.
        /// </summary>
        public static string GetString(string enumName)
        {
            string ret = "__" + enumName + "__";
            string lang = "en";

            try
            {
                LanguageDictionary languageDictionary = (LanguageDictionary)HttpContext.Current.Application["languagedictionary"];
                lang = CurrentLanguage;
                ret = languageDictionary.getStringByEnumName(lang, enumName);
            } // try
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (System.FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (System.OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
           
            return MimeZo.SecurityProvider.SecurityCommon.Escape(ret);
        }

        /// <summary>
        /// Both help getters read the EIPHelpStringManager stored in application state under
        /// "eiphelp" and select the arrays for CurrentLanguage.
        /// </summary>
        public static System.Collections.ArrayList GetEIPHelpTitleStrings()
        {
            return ((EIPHelpStringManager)HttpContext.Current.Application["eiphelp"]).getTitlesArray(CurrentLanguage);
        }

        public static System.Collections.ArrayList GetEIPHelpDefinitionStrings()
        {
            return ((EIPHelpStringManager)HttpContext.Current.Application["eiphelp"]).getDefinitionsArray(CurrentLanguage);
        }
    }  // end class Globals
}   // end namespace XSS
