using System;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using Obrefen.Scheduler;
using MimeZo.SecurityProvider;
using CaldaNex.Utilities;
using System.Security;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Cryptography;
using System.Net;
using Obrefen.CWW.CWWLib.AssemblyValidation;
namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// Class to keep scheduled auto upgrade
    /// </summary>
    public class SchedAutoUpgrade : SchedulerEvent
    {
        /// <summary>
        /// Holds the new version
        /// </summary>
        private string newVersion;
        /// <summary>
        /// Holds the upgrade date and time
        /// </summary>
        private DateTime upgradeDateTime;
        /// <summary>
        /// Holds the schedule start time
        /// </summary>
        private DateTime scheduleStartTime;
        /// <summary>
        /// Url to download updates
        /// </summary>
        string updateUrl = string.Empty;
        /// <summary>
        /// Initialize registration -Registration
        /// </summary>
        Registration registration = new Registration();
        /// <summary>
        /// Initialize AutoUpgradeCommon -AutoUpgradeCommon 
        /// </summary>
        AutoUpgradeCommon auCommon = new AutoUpgradeCommon();
        /// <summary>
        /// Initialize AutoUpgradeLogging -AutoUpgradeLogging
        /// </summary>
        AutoUpgradeLogging autoUpgradeLogging = new AutoUpgradeLogging();
        /// <summary>
        /// Initialize Auto Upgrade Constructor
        /// </summary>
        public SchedAutoUpgrade() :
         base(false)/* Do not read from DB config at this time */
        {
            // The wake-up handler is attached once per instance, so every scheduler wake-up runs
            // the whole check, download and install sequence for the "AutoUpgrade" event.
            WakeUpEvent += new wakeUpDelegate(AutoUpgrade_WakeUpEvent);
        }
        /// <summary>
        /// Delegate method for WakeUp Event to call at that time
        /// <param name="strParam"></param>
        /// <param name="devicesAttempted"></param>
        /// <param name="devicesAnswered"></param>
        /// <param name="success"></param>/// 
        /// </summary>
        public void AutoUpgrade_WakeUpEvent(string strParam, out int devicesAttempted,
           out int devicesAnswered, out bool success)
        {
            // The out values are set first so that every early return still leaves them assigned.
            // success stays false on the early return after a failed registration.
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            // This is the reference point for the check window in CheckForUpdateAndGetURL, so it
            // must be set before any check runs.
            scheduleStartTime = DateTime.Now;
            // Log start
            autoUpgradeLogging.LogAllInfo("Start", false);
            // All three conditions must hold. If the feature is off or the site is not registered
            // or synced, nothing is contacted and only the flags are logged.
            if (GS.gs_AutoUpgradeFeatureEnabled && GS.gs_AutoUpgradeRegistration && registration.IsXSMSync())
            {
                // If registration fails, the run ends here without checking or downloading, and
                // success stays false.
                if (!registration.Register())
                { autoUpgradeLogging.LogAllInfo("End", true); return; }
                // Get ContainerUrl again if empty
                if(GS.gs_AutoUpgradeContainerUrl==string.Empty)
                {
                    // container url update
                    var returnValue = UpdateContainerUrlApi().GetAwaiter().GetResult();
                    // The returned URL is not used here. UpdateContainerUrlApi already stores it
                    // in the global setting when the call returns OK.
                    autoUpgradeLogging.LogAllInfo("Container Url updated", false);
                }

                // The stored flag means an earlier run already found an update and moved the
                // schedule to its install time. This run rechecks and then downloads instead of
                // only checking.
                if (GS.gs_AutoUpgradeUpdateAvailable)//if update available is true. at this point there is no need to check the DateTime. wait for the installation to complete
                {
                    autoUpgradeLogging.LogAllInfo("AutoUpgradeUpdateAvailable " + GS.gs_AutoUpgradeUpdateAvailable.ToString(), false);
                    Download();
                }
                else
                {
                    // The first pass only records that an update exists and reschedules the event.
                    // The download happens on the next wake-up, when the flag is set.
                    autoUpgradeLogging.LogAllInfo("CheckForUpdate only", false);
                    CheckForUpdate();
                }
            }            
            else
            {
                autoUpgradeLogging.LogAllInfo(string.Format("Auto Upgrade Failed - gs_AutoUpgradeFeatureEnabled=" +
                GS.gs_AutoUpgradeFeatureEnabled + ":gs_AutoUpgradeRegistration=" + GS.gs_AutoUpgradeRegistration + ":"), false);
            }
            autoUpgradeLogging.LogAllInfo("end", true);
            // This is reached on every path except a failed registration, including when the
            // feature is disabled or the check found nothing.
            success = true;
        }
        /// <summary>
        /// Api call to get ContainerUrl again if empty
        /// </summary>
        /// 
        public async Task<string> UpdateContainerUrlApi()
        {
            // An empty string is returned when the service answers with anything other than OK.
            string containerUrl= string.Empty;
            UpdateCheck req = new UpdateCheck();
            req.SiteGuid = Convert.ToString(GS.gs_siteGUID);

            using (HttpClient client = new HttpClient())
            {
                // This sets the protocol process-wide, so it also affects every other outgoing
                // connection in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                client.DefaultRequestHeaders.Add("x-functions-key",
                    System.Security.SecurityElement.Escape(GS.gs_AutoUpgradeHostKey));
                var jsonString = JsonConvert.SerializeObject(req);
                // The service receives the encrypted JSON as a text body rather than as plain
                // JSON.
                jsonString = Crypt.encryptString(jsonString);
                //then put it on an http-call
                var requestData = new StringContent(jsonString, Encoding.UTF8,
                                "application/text");
                // Get the container url
                var response = await client.PostAsync(string.Format(GS.gs_AutoUpgradeServiceUrl + "GetContainerURL"),
                requestData).ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    containerUrl = await response.Content.ReadAsStringAsync();
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeContainerUrl", containerUrl);
                    // The URL is logged only in encrypted form.
                    autoUpgradeLogging.LogAllInfo("GetContainerUrlApi() returns: " + Crypt.encryptString(containerUrl), false);
                }
                else
                {
                    autoUpgradeLogging.LogAllInfo("GetContainerUrlApi() returns: "+ response.ToString(), false);
                }
            }
            return containerUrl;
        }

        /// <summary>
        /// check for update and update upgrade manager URL
        /// </summary>
        private void CheckForUpdate()
        {
            // A true result means a version exists and its install time falls inside the current
            // window, or a pending update was already flagged.
            if (CheckForUpdateAndGetURL().GetAwaiter().GetResult())
            {

                // Setting this flag makes the next wake-up take the Download path.
                AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeUpdateAvailable", bool.TrueString);
                autoUpgradeLogging.LogAllInfo("CheckForUpdate - update available", false);
                autoUpgradeLogging.LogAllInfo("AutoUpgradeUpdateAvailable in this interval" + GS.gs_AutoUpgradeUpdateAvailable.ToString(), false);
                //Update installation time
                UpdateScheduleTime(upgradeDateTime);
            }

        }
        /// <summary>
        /// Check for update and update upgrade manager URL
        /// </summary>
        private async Task<bool> CheckForUpdateAndGetURL()
        {
            bool isUpdateAvailable = false;
            try
            {
                DateTime currentFetchTime = DateTime.Now;
                // The check time is stored in sortable "s" format, for example
                // 2024-01-31T14:05:00.
                AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeLastCheck", currentFetchTime.ToString("s"));
                bool isAvailable = false;
                bool istypeAvailable = false;
                // Get Event interval time and  event interval time
                double timeinMinutes = 15;
                // These two values size the window in which an advertised install time counts as
                // due. The window falls back to 15 minutes if either value is missing.
                IntervalEnum IntervalType = Common.getScheduler(GlobalSettings.getInstance()).GetEventIntervalType("AutoUpgrade", ref istypeAvailable);
                long Interval = Common.getScheduler(GlobalSettings.getInstance()).GetEventInterval("AutoUpgrade", ref isAvailable);

                if (istypeAvailable && isAvailable)
                {
                    if (IntervalType == IntervalEnum.DAILY)
                    {
                        // Example: a daily interval of 2 gives 2 × 1440 = 2880 minutes.
                        timeinMinutes = Interval * (60 * 24);
                    }
                    else if (IntervalType == IntervalEnum.HOURLY)
                    {
                        timeinMinutes = Interval * 60;
                    }
                    else if (IntervalType == IntervalEnum.MINUTES)
                    {
                        timeinMinutes = Interval;
                    }
                    else if (IntervalType == IntervalEnum.MONTHLY)
                    {
                        // MONTHLY converts the month count into the minutes until the same day that many months on.
                        timeinMinutes = (scheduleStartTime.AddMonths((int)Interval) - scheduleStartTime).TotalMinutes;
                    }
                }
                else
                {
                    ErrorLog.getInstance().logError("AutoUpgrade event's Interval Type & Interval could not be found");
                }
                string result = await CheckForUpdateApi();

                if (result != string.Empty)
                {
                    // The response is read as a four-item tuple: URL, version, an unused third
                    // item, and the install time in UTC.
                    var jsonObj = JsonConvert.DeserializeObject<(string, string, string, DateTime)>(result);
                    updateUrl = jsonObj.Item1;
                    newVersion = jsonObj.Item2;
                    upgradeDateTime = jsonObj.Item4;
                    // The install time is converted to local time only when a version and a real
                    // time are present. Otherwise MinValue stays, which always counts as inside
                    // the window.
                    if ((newVersion != string.Empty) && (upgradeDateTime != DateTime.MinValue))
                        upgradeDateTime = TimeZoneInfo.ConvertTimeFromUtc(upgradeDateTime, TimeZoneInfo.Local);
                    // Example: a start at 10:00 with a 60-minute window accepts install times
                    // before 11:00.
                    bool isInCurrentFetch = upgradeDateTime < (scheduleStartTime.AddMinutes(timeinMinutes));
                    if (string.IsNullOrEmpty(newVersion))
                    {
                        autoUpgradeLogging.LogAllInfo("CheckForUpdateAndGetURL() Update not available - version-" + newVersion, false);
                        auCommon.SendUpgradeLogApi(UpgradeProcessID.CheckIn, false, "Update not available").GetAwaiter().GetResult();
                    }
                    else
                    {
                        // Once an update is flagged as available, the window is ignored so a
                        // pending install is not dropped.
                        if (GS.gs_AutoUpgradeUpdateAvailable || (newVersion != string.Empty & isInCurrentFetch))
                        {
                            autoUpgradeLogging.LogAllInfo("CheckForUpdateAndGetURL() Update available - version-" + newVersion, false);
                            auCommon.SendUpgradeLogApi(UpgradeProcessID.CheckIn, true, "Update available").GetAwaiter().GetResult();
                        }
                        else
                        {
                            autoUpgradeLogging.LogAllInfo("CheckForUpdateAndGetURL() Update does not fall in current time interval - version-" + newVersion, false);
                        }

                    }
                    // This return value must match the logging decision above. The window check is
                    // skipped once the flag is set.
                    if (GS.gs_AutoUpgradeUpdateAvailable)
                        return newVersion != string.Empty;
                    else
                        return newVersion != string.Empty & isInCurrentFetch;
                }
                else
                {
                    // An empty result also covers a failed or non-OK call inside
                    // CheckForUpdateApi, and it is reported to the service as no update.
                    auCommon.SendUpgradeLogApi(UpgradeProcessID.CheckIn, false, "Update not available").GetAwaiter().GetResult();
                    autoUpgradeLogging.LogAllInfo("CheckForUpdateAndGetURL() result empty-", false);
                    return false;
                }
            }
            catch (JsonException ex)
            {
                autoUpgradeLogging.LogAllException("CheckForUpdateAndGetURL()", ex);
            }
            // This is reached only after a JSON error, and it returns false.
            return isUpdateAvailable;
        }
        /// <summary>
        /// Check for update and update upgrade manager URL
        /// </summary>
        private async Task<string> CheckForUpdateApi()
        {
            string result = string.Empty;

            try
            {
                bool isAvailable = false;
                // If the next run time is missing, the error is logged and the request still goes
                // out with whatever time was returned.
                DateTime nextScheduledTime = Common.getScheduler(GlobalSettings.getInstance()).GetEventNextScheduledTime("AutoUpgrade", ref isAvailable);
                if (!isAvailable)
                {
                    ErrorLog.getInstance().logError("AutoUpgrade event's next scheduled time could not be found");
                }
                // The service compares times in UTC, and the response time is converted back to
                // local time by the caller.
                nextScheduledTime = nextScheduledTime.ToUniversalTime();
                UpdateCheck req = new UpdateCheck();
                req.AccountId = GS.gs_XcgAuthorizationToken;
                req.SiteGuid = SecurityElement.Escape(Convert.ToString(GS.gs_siteGUID));
                req.ProductCode = GS.gs_AutoUpgradeProductCode;
                req.Version = GS.gs_version;
                req.NextCheckinTime = nextScheduledTime;
                req.TimeZone = System.TimeZone.CurrentTimeZone.StandardName;
                req.AccountName = GS.gs_accountName;
                using (HttpClient client = new HttpClient())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    client.DefaultRequestHeaders.Add("x-functions-key",
                    GS.gs_AutoUpgradeHostKey);
                    var jsonString = JsonConvert.SerializeObject(req);
                    jsonString = Crypt.encryptString(jsonString);
                    //then put it on an http-call
                    var requestData = new StringContent(jsonString, Encoding.UTF8,
                                    "application/text");
                    // Get the value to check for update and Get the url
                    var response = await client.PostAsync(string.Format(GS.gs_AutoUpgradeServiceUrl +
                        "CheckForUpdateAndGetURL"),
                    requestData);
                    // Any non-OK status leaves the result empty, which the caller treats as no
                    // update.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result = await response.Content.ReadAsStringAsync();

                    }
                }
            }
            catch (ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            catch (InvalidOperationException ex)
            {
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            catch (FormatException ex)
            {
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            catch (HttpRequestException ex)
            {
                // Handle HTTP request exceptions
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            catch (TaskCanceledException ex)
            {
                // Handle request timeout or cancellation
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            catch (JsonException ex)
            {
                // Handle JSON serialization/deserialization errors
                autoUpgradeLogging.LogAllException("CheckForUpdateApi()", ex);
            }
            return result;
        }
        /// <summary>
        /// Download Upgrade Manager
        /// </summary>
        private void Download()
        {
            // The upgrade folder must exist before the download writes into it. A failure here is
            // only logged.
            CreateDirectory(GS.gs_AutoUpgradeUpgradeLocation);
            //If update is true check for Update and compare vesion with current version and dwnload if it falls in area
            //if update is false  download the upgrade manager
            if (CheckForUpdateAndGetURL().GetAwaiter().GetResult() && DownloadUpgradeManager().GetAwaiter().GetResult())
            {
                autoUpgradeLogging.LogAllInfo("Download() success", false);
                try
                {
                    autoUpgradeLogging.LogAllInfo("Download() Invoking Obrefen Upgrade Service", false);
                    ServiceController application = new ServiceController("ObrefenUpgradeService");
                    // Custom service commands must be in the range 128–255.
                    application.ExecuteCommand(255);
                    // The flag is cleared only after the command is sent without an exception, so
                    // a failed signal means the download is retried on the next run.
                    AppGlobalSettingsUtils.UpdateValue("gs_AutoUpgradeUpdateAvailable", bool.FalseString);
                }
                catch (ArgumentException ex)
                {
                    autoUpgradeLogging.LogAllException("Download()", ex);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    autoUpgradeLogging.LogAllException("Download()", ex);
                }
                catch (InvalidOperationException ex)
                {
                    autoUpgradeLogging.LogAllException("Download()", ex);
                }
            }
        }
        /// <summary>
        /// Method to Download Upgrade Manager
        /// </summary>
        private async Task<bool> DownloadUpgradeManager()
        {
            bool isSuccess = false;
            try
            {
                // updateUrl comes from the latest CheckForUpdateAndGetURL call, so this must run
                // after it.
                AzureBlobServices blobServices = new AzureBlobServices(updateUrl);
                isSuccess = await blobServices.DownloadBlobFromURLAsync(null);
                if (isSuccess)
                {
                    auCommon.SendUpgradeLogApi(UpgradeProcessID.DownloadUpgradeManager, isSuccess, "Download Upgrade Manager Completed.").GetAwaiter().GetResult();
                    autoUpgradeLogging.LogAllInfo("DownloadUpgradeManager() Completed " + isSuccess.ToString(), false);
                }
                else
                {
                    auCommon.SendUpgradeLogApi(UpgradeProcessID.DownloadUpgradeManager, isSuccess, "Download Upgrade Manager Failed.").GetAwaiter().GetResult();
                    autoUpgradeLogging.LogAllInfo("DownloadUpgradeManager() Failed " + isSuccess.ToString(), false);
                }

                //Code to Check the signature
                string filePath = GS.gs_AutoUpgradeUpgradeLocation;
                // The path is validated before any file in it is opened.
                if (!SecurityCommon.ValidatePath(filePath, SecurityCommon.PathValidatorDirectories.ALLOWED_DATABASE_PATH_AND_TEMP_PATH))
                    throw new System.Exception("AutoUpgrade: Invalid path " + filePath);
                string upgradeManager = Path.Combine(filePath, GS.gs_AutoUpgradeUpgradeManagerName);
                // Get the certificate from the signed file
                X509Certificate2 certificate = new X509Certificate2(X509Certificate2.CreateFromSignedFile(upgradeManager));
                // The file signature, the chain, the code-signing usage and the signer's simple name
                // must all match before the file is handed to the upgrade service.
                if (certificate != null &&
                  LibraryValidator.IsFileSignatureValid(upgradeManager) &&
                  IsCodeSigningChainValid(certificate) &&
                  string.Equals(certificate.GetNameInfo(X509NameType.SimpleName, false), "Obrefen Corporation", StringComparison.InvariantCultureIgnoreCase))
                {
                    autoUpgradeLogging.LogAllInfo("DownloadUpgradeManager() Sign in success" + isSuccess.ToString(), false);
                }
                else
                {
                    // A signature failure overrides a successful download.
                    isSuccess = false;
                    autoUpgradeLogging.LogAllInfo("DownloadUpgradeManager() Sign in failed" + isSuccess.ToString(), false);
                }
            }
            catch (ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("DownloadUpgradeManager()", ex);
            }
            catch (IOException ex)
            {
                autoUpgradeLogging.LogAllException("DownloadUpgradeManager()", ex);
            }
            catch (CryptographicException ex)
            {
                autoUpgradeLogging.LogAllException("DownloadUpgradeManager()", ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// Builds the certificate chain of the signer up to a root trusted by the machine for code signing
        /// </summary>
        /// <param name="certificate">signer certificate</param>
        private bool IsCodeSigningChainValid(X509Certificate2 certificate)
        {
            using (X509Chain chain = new X509Chain())
            {
                // Revocation is checked online, but an unknown revocation status at any level does
                // not fail the chain.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreEndRevocationUnknown |
                    X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown |
                    X509VerificationFlags.IgnoreRootRevocationUnknown;
                // This OID is the standard code-signing extended key usage, so certificates issued
                // for other purposes fail.
                chain.ChainPolicy.ApplicationPolicy.Add(new Oid("1.3.6.1.5.5.7.3.3"));
                return chain.Build(certificate);
            }
        }
        /// <summary>
        /// Method to check and create directory
        /// </summary>
        /// <param name="pathString">path of the folder</param>
        private bool CreateDirectory(string pathString)
        {
            bool isSuccess = false;
            try
            {
                if (!SecurityCommon.ValidatePath(pathString, SecurityCommon.PathValidatorDirectories.ALLOWED_DATABASE_PATH_AND_TEMP_PATH))
                    throw new System.Exception("AutoUpgrade: Invalid path " + pathString);
                if (!Directory.Exists(pathString))
                {
                    Directory.CreateDirectory(pathString); //creates the directory if not found.
                }
                isSuccess = true;
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                // Handle any errors related to configuration.
                autoUpgradeLogging.LogAllException("CreateDirectory()", ex);
            }
            catch (IOException ioEx)
            {
                // Handle any IO  errors that might occur during process.
                autoUpgradeLogging.LogAllException("CreateDirectory()", ioEx);
            }
            catch (UnauthorizedAccessException authEx)
            {
                // Handle any errors  for Unauthorized access.
                autoUpgradeLogging.LogAllException("CreateDirectory()", authEx);
            }
            catch (NotSupportedException notSupEx)
            {
                // Handle any  errors that might occur during process.
                autoUpgradeLogging.LogAllException("CreateDirectory()", notSupEx);

            }
            catch (ArgumentException argEx)
            {
                // Handle any errors for an invalid path.
                autoUpgradeLogging.LogAllException("CreateDirectory()", argEx);

            }
            return isSuccess;
        }
        /// <summary>
        /// Method to update the Schedule Time.
        /// </summary>
        /// <param name="upgradeDateTime">DateTime</param>
        private void UpdateScheduleTime(DateTime upgradeDateTime)
        {
            try
            {
                // Get Schedule Time Interval
                double delayInMinutes = Convert.ToDouble(GS.gs_AutoUpgradeUpdateInstallDelay);
                BradaVia scheduler = getScheduler();
                DateTime updatedSchedule = upgradeDateTime;
                DateTime currentFetch = DateTime.Now;
                if (scheduler != null)
                {
                    // Install times in the past or within the next two minutes are pushed to now
                    // plus two minutes. For example, at 10:00 a due time of 09:30 becomes 10:02.
                    if (upgradeDateTime <= currentFetch.AddMinutes(2))
                    {
                        updatedSchedule = currentFetch.AddMinutes(2);
                    }
                    // This moves the next wake-up to the install time. That wake-up then sees the
                    // available flag and downloads.
                    scheduler.SetEventNextScheduledTime("AutoUpgrade", updatedSchedule);
                    autoUpgradeLogging.LogAllInfo("UpdateScheduleTime() Updated installation time to -" + updatedSchedule, false);
                }
            }
            catch (ArgumentException aex)
            {
                autoUpgradeLogging.LogAllException("UpdateScheduleTime()", aex);
            }
            catch (System.Configuration.ConfigurationException ex)
            {
                autoUpgradeLogging.LogAllException("UpdateScheduleTime()", ex);
            }
            catch (FormatException fex)
            {
                autoUpgradeLogging.LogAllException("UpdateScheduleTime()", fex);
            }
        }
    }
}
