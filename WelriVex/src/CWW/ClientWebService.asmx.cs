/*
 * Exposes web methods that browser pages call from script: device picture HTML, mail and LDAP
 * connection tests, canned application lookups with translated text, time display calculation,
 * easy-scan job queueing, and status checks for background tasks and scheduler events. Most
 * methods build a library object from the shared GlobalSettings instance and return its result
 * unchanged. The methods that translate text use the language dictionary keyed by the caller's
 * language id. TestConnection is the exception in reading its inputs from a cookie: it validates
 * each field, then routes either to the mobile print test or to the general connection test.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;

using System.Data.SqlClient;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;

using Obrefen.Net.Address;


namespace Obrefen.CWW
{
    /// <summary>
    /// Marked as a script service so pages can call its methods from JavaScript; methods with
    /// UseHttpGet set to true also accept GET requests.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class ClientWebService : System.Web.Services.WebService
    {
        /// <summary>
        /// The "as" cast yields null if getInstance returns some other settings type.
        /// </summary>
        private GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance() as GlobalSettings;
            }
        }
        /// <summary>
        /// Inserts an OnError handler just before the last src attribute of the picture fragment,
        /// so a broken image calls ImageError() in the page. For example, &lt;img src="a.png"&gt;
        /// becomes &lt;img OnError="ImageError();" src="a.png"&gt;. If the fragment has no src=,
        /// LastIndexOf returns -1, Insert throws ArgumentOutOfRangeException, and an empty string
        /// is returned.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)] 
        public string GetDeviceImage(string ipAddress, string dnsName, string manufacturer, string printerModel, string sysObjectID, Boolean bUrlOnly)
        { 	
            Picture cwwPicture = new Picture(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
            string image = cwwPicture.getDevicePictureIfPing(ipAddress, dnsName, manufacturer, printerModel, sysObjectID, bUrlOnly);            
            
            if(!String.IsNullOrEmpty(image))
            {
                try
                {
                    image = image.Insert(image.LastIndexOf("src="), "OnError=\"ImageError();\" ");
                }
                catch (ArgumentNullException)
                { image = ""; }
                catch (ArgumentOutOfRangeException)
                { image = ""; }
                catch (FileNotFoundException)
                { image = ""; }
                catch (IndexOutOfRangeException)
                { image = ""; }
                catch (System.IO.IOException)
                { image = ""; }
            }

            return image.Trim();
        }

        #region Test Connection
        
        /// <summary>
        /// Reads its settings from the TestConnectionData cookie as fields joined by "|||"; at
        /// least eleven fields are needed because index 10 is read. The fields are: 0 language id,
        /// 1 connection type, 2 server, 3 port, 4 login, 5 credential text, 6 a 0/1 flag, 7 to 9
        /// further settings, and 10 an encrypted fallback for field 5.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public Obrefen.CWW.CWWLib.ConfigurationSet.ConnectionTestResult TestConnection()
        {
            var cookieValue = HttpContext.Current.Request.Cookies["TestConnectionData"].Value.ToString();
            var cookieValues = cookieValue.Split(new string[] { "|||" }, StringSplitOptions.None);

            int intValue = 0;
            int intPort = 0;
            int intRequiresPassword = 0;
            string test = "";

            // Field 5 is used as given unless it is empty or equals the fixed literal checked
            // here. In that case the encrypted field 10 is decrypted, and when field 10 is also
            // empty the credential is an empty string.
            if (string.IsNullOrEmpty(cookieValues[5]) == false && cookieValues[5] != "********")
            {
                test = cookieValues[5];
            }
            else
            {
                if (!string.IsNullOrEmpty(cookieValues[10]))
                { // we must revert to encrypted value

                    test = Obrefen.CWW.CWWLib.Common.Decrypt(cookieValues[10]);
                }
                else
                { test = string.Empty; }
            }

            MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[0], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric);
            // Field 1 is parsed into intValue, which chooses both the set of checks and the test
            // path.
            MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intValue, cookieValues[1]);
            
            // Type 8 skips the checks on fields 2 to 9 and leaves intPort and intRequiresPassword
            // at 0, so the test receives port "0" and a false flag.
            if (intValue != 8)
            {
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[2], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.IPv6);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intPort, cookieValues[3]);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[4], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(test, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Password);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intRequiresPassword, cookieValues[6]);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[7], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[8], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric);
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(cookieValues[9], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric);
            }

            // Types 9 and 10 go to the mobile print mail test with fields 4, 7, 8 and 9 passed as
            // they are. The general test below turns the literal text "null" in those fields into
            // empty strings.
            if (intValue == 9 || intValue == 10)
            {
                return TestMobilePrintConnections(cookieValues[0], 
                                                  intValue, 
                                                  cookieValues[2], 
                                                  intPort.ToString(), 
                                                  cookieValues[4], 
                                                  test, 
                                                  intRequiresPassword.ToString(), 
                                                  cookieValues[7], 
                                                  cookieValues[8], 
                                                  cookieValues[9]);
            }
            else
            {
                // The flag counts as true only when field 6 parsed to exactly 1.
                return Obrefen.CWW.CWWLib.ConfigurationSet.TestConnectionManager.TestConnection(cookieValues[0], 
                                                                                              intValue, 
                                                                                              cookieValues[2], 
                                                                                              intPort.ToString(), 
                                                                                              ((cookieValues[4] != null && cookieValues[4] != "null") ? cookieValues[4].ToString() : ""), 
                                                                                              test, 
                                                                                              ((intRequiresPassword.ToString() != null && intRequiresPassword.ToString() == "1")) ? true : false, 
                                                                                              ((cookieValues[7] != null && cookieValues[7] != "null") ? cookieValues[7].ToString() : ""), 
                                                                                              ((cookieValues[8] != null && cookieValues[8] != "null") ? cookieValues[8].ToString() : ""), 
                                                                                              ((cookieValues[9] != null && cookieValues[9] != "null") ? cookieValues[9].ToString() : ""));
            }
        }

        /// <summary>
        /// Maps the page's mobile print types onto the device management library's numbering (9 to
        /// 1, 10 to 2), runs its incoming mail server test, and copies the outcome into the CWWLib
        /// result type. The returned error and label strings are used as dictionary keys and
        /// translated for langID; the error text is also wrapped by GenerateErrorText. SSL is on
        /// only when ssl's text is exactly "1".
        /// </summary>
        private Obrefen.CWW.CWWLib.ConfigurationSet.ConnectionTestResult TestMobilePrintConnections(string langID, int type, string server, string port, string login, string codeWord, object ssl, object shareName, object systemPath, object scriptName)
        {
            if (type == 9)
            {
                type = 1;
            }
            else if (type == 10)
            {
                type = 2;
            }

            LanguageDictionary dictionary = LanguageDictionary.getInstance(new GlobalSettings());
            ConnectionTestResult result = new ConnectionTestResult();
            bool bUseSSL = false;

            if (string.IsNullOrEmpty(ssl.ToString()) == false && ssl.ToString() == "1")
            {
                bUseSSL = true;
            }

            Obrefen.DeviceManagement.Business.TestConnection.ConnectionTestResult ctr = Obrefen.DeviceManagement.Business.TestConnection.TestConnectionManager.TestMobilePrintIncomingMailServer(langID, type, server, port, login, codeWord, shareName.ToString(), bUseSSL, systemPath.ToString());

            result.ConnectionSuccess = ctr.ConnectionSuccess;
            result.ErrorString = TestConnectionManager.GenerateErrorText(dictionary.getString(langID, ctr.ErrorString), true);
            result.LabelStringValue = dictionary.getString(langID, ctr.LabelStringValue);
            result.Passed = ctr.Passed;

            return result;
        }
        #endregion

        /// <summary>
        /// Adds a scan job row to the database named by GS.Dsn, then runs the job handler once. It
        /// returns true whenever no exception is thrown; failures from the insert or the run
        /// propagate to the caller.
        /// </summary>
        [WebMethod]
        public bool AddEasyScanJob(string userID, string printerID, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage)
        {
            /// add job record
            EasyScanJobsDB db = new EasyScanJobsDB(GS.Dsn);
            db.AddJobData(userID,
                printerID,
                jobID,
                scanLocation,
                scanOptions,
                printBrowserLanguage);

            /// fire scheduler - not to wait till end of next cycle
            SchedulerEvent runEvent = new SchedEasyScanJobHandler(GS);
            runEvent.RunOnce();
            return true;
        }
        /// <summary>
        /// Reads the LDAP mappings from the primary server. Only if that attempt reports an
        /// exception and an alternate server is given does it repeat the same request on the
        /// alternate and return that result instead. Script callers must use POST because
        /// UseHttpGet is false.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false)]
        public Obrefen.CWW.CWWLib.ConfigurationSet.LDAPManager.RetrieveMappingsResult RetrieveLDAPMappings(int serverType, string primaryServer, string alternateServer, string searchDir, string searchName, string searchNameOrder, string loginName, string codeWord, bool useSecure, string langID)
        {
            CWWLib.ConfigurationSet.LDAPManager ldapMgr = new CWWLib.ConfigurationSet.LDAPManager(GS);

            CWWLib.ConfigurationSet.LDAPManager.RetrieveMappingsResult retrieveResult = ldapMgr.RetrieveMappings(serverType, primaryServer, searchDir, searchName, searchNameOrder, loginName, codeWord, useSecure, langID);

            if (retrieveResult.Exception == true && alternateServer.Length > 0)
            {
                retrieveResult = ldapMgr.RetrieveMappings(serverType, alternateServer, searchDir, searchName, searchNameOrder, loginName, codeWord, useSecure, langID);
            }

            return retrieveResult;
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public Obrefen.CWW.CWWLib.ConfigurationSet.LDAPManager.TestConnectionResult TestLDAPConnection(string server)
        {
            CWWLib.ConfigurationSet.LDAPManager ldapMgr = new CWWLib.ConfigurationSet.LDAPManager(GS);
            return ldapMgr.TestConnection(server); ;
        }

        #region GetCanned
        /// <summary>
        /// Translates the canned application's name and description for langID and clears its
        /// communication system reference, so the returned object does not carry it to the caller.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public EIPApplication GetCannedAppByID(int appID, string langID)
        {
            LanguageDictionary dictionary = LanguageDictionary.getInstance(GlobalSettings.getInstance());
            Discovery.ConfigSet.CommunicationSystem commSys = new Discovery.ConfigSet.CommunicationSystem();

            EIPApplication app = Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIP.GetCannedByID(appID, commSys);
            app.Name = dictionary.getString(langID, app.Name);
            app.Description = dictionary.getString(langID, app.Description);
            app.mCommunicationSystem = null;

            return app;
        }

        /// <summary>
        /// Translates each walk-up application name for langId, keeping the count and order of the
        /// library's list.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public string[] GetWalkUpPathwayApplications(string langId, string address, string serviceName, Boolean isConfig)
        {
            LanguageDictionary dictionary = LanguageDictionary.getInstance(GS);
            Discovery.ConfigSet.CommunicationSystem commSys = new Discovery.ConfigSet.CommunicationSystem();
            string[] apps = Obrefen.CWW.CWWLib.ConfigurationSet.Default.Feature.GetWalkUpApplications(GS, langId, address, serviceName, isConfig, commSys);
            string[] appsOut = new string[apps.Length];

            for (int i = 0; i < apps.Length; i++)
            {
                appsOut[i] = dictionary.getString(langId, apps[i]);
            }

            return appsOut;
        }

        #endregion

        #region Time
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public Obrefen.CWW.CWWLib.ConfigurationSet.Default.CalculatedDateTimeDisplay GetCalculatedTime(string culture, int timeZoneId, bool legacyMode, bool daylightSavings)
        {
            return CWWLib.ConfigurationSet.Default.Time.GetCalculatedTime(culture, timeZoneId, legacyMode, daylightSavings);
        }
        #endregion

        #region AsyncTask
        /// <summary>
        /// These status checks read the async worker and scheduler held on the shared settings
        /// instance rather than any per-request state.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public AsyncTaskInfo GetAsyncTaskStatus(int taskId)
        {
            return GS.asyncWorkerObject.GetTaskInfo(taskId);
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public bool IsTaskRunning(string taskName)
        {
            return GS.asyncWorkerObject.instanceAlreadyRunning(taskName);
        }

        [WebMethod]
        [ScriptMethod(UseHttpGet = true)]
        public bool IsSchedulerEventRunning(string eventName)
        {
            return Obrefen.CWW.CWWLib.Common.getScheduler(GS).IsEventRunning(eventName);
        }
        #endregion
    }
}
