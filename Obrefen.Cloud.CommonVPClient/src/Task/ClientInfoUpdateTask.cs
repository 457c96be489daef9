using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.Win32;

using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ClientService;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.Utils;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using InstallResult = Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// This task is responsible for sending data about client to cloud
    /// </summary>
    public class ClientInfoUpdateTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUri;
        public ClientInfoUpdateTask(string cloudServiceUri)
        {
            _cloudServiceUri = cloudServiceUri;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.ProgressChanged += _backgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var overrideSettings = CustomGenericFactory.GetLocalOptimizationOverrideSettings();
                var userSettings = LocalUser.GetUserSettings();
                var machineCode = MachineCodeGenerator.GetMachineCode();


                ClientInfoData clientInfoData = new ClientInfoData
                {
                    ClientId = machineCode,
                    DotNetVersion = GetDotNetVersion(),
                    DotNetVersionKey = GetDotNetVersionNumber().ToString(),
                    OperatingSystem = GetOperatingSystem(),
                    ClientVersion = GetClientVersion(),
                    LastCommunicationDate = DateTime.UtcNow
                };

                // A non-null id that is not a valid Guid throws and abandons the whole update,
                // which is then only logged.
                if (userSettings.AzureIOTHubId != null)
                {
                    clientInfoData.DeviceId = new Guid(userSettings.AzureIOTHubId);
                }

                // Without override settings the optimization fields keep their default values.
                if (overrideSettings != null)
                {
                    clientInfoData.LocalLPOSetting = (int)overrideSettings.Setting;
                    clientInfoData.PassThruUploadThreshold = overrideSettings.PassThruUploadThreshold;
                }



                if (_authenticationToken != null)
                {
                    // User fields are sent only when the token's value is exactly "True". The
                    // comparison is case-sensitive.
                    if (IsUserAuthenticated(_authenticationToken) == "True")
                    {
                        clientInfoData.LastLoggedInUser = GetLoggedInUser(_authenticationToken);
                        clientInfoData.HomeAccountId = GetAccountId(_authenticationToken);
                    }
                }

                // Updating Client information
                UpdateClientInfoRequest clientInfoRequest = new UpdateClientInfoRequest(clientInfoData);
                JsonServiceProvider provider = new JsonServiceProvider(_cloudServiceUri);
                ClientInfoData response = provider.ExecuteRequest<ClientInfoData>(clientInfoRequest);
            }
            catch (Exception ex)
            {
                // Every failure ends here, so RunWorkerCompleted always reports success.
                ClientLogger.Log($"ClientInfoUpdateTask failed with error {ex}", "TaskDispatcher", ClientLogLevel.Error);
            }
        }

        private static string GetOperatingSystem()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

            return (string)key.GetValue("ProductName");
        }

        private static string GetLoggedInUser(string _token)
        {
            // The token is read as '&'-separated pieces. The offset 10 skips the nine letters of
            // "UserEmail" plus one separator character.
            string[] tokenArray = _token.Split('&');
            string loggedInUser = null;

            foreach (var token in tokenArray)
            {
                if (token.Contains("UserEmail"))
                {
                    var urlIndex = token.IndexOf("UserEmail", StringComparison.InvariantCultureIgnoreCase);

                    if (urlIndex >= 0)
                    {
                        loggedInUser = token.Substring(urlIndex + 10);
                    }
                }
            }

            return loggedInUser;
        }

        private static Guid? GetAccountId(string _token)
        {
            string[] tokenArray = _token.Split('&');
            Guid? accountId = null;

            foreach (var token in tokenArray)
            {
                if (token.Contains("HomeAccountID"))
                {
                    var urlIndex = token.IndexOf("HomeAccountId", StringComparison.InvariantCultureIgnoreCase);

                    if (urlIndex >= 0)
                    {
                        // The offset 14 skips the thirteen letters of "HomeAccountId" plus one
                        // separator. A value that is not a Guid throws.
                        accountId = new Guid(token.Substring(urlIndex + 14));
                    }
                }
            }

            return accountId;
        }

        private static string IsUserAuthenticated(string _token)
        {
            string[] tokenArray = _token.Split('&');
            string isUserAuthenticated = null;

            foreach (var token in tokenArray)
            {
                if (token.Contains("IsUserAuthenticated"))
                {
                    var urlIndex = token.IndexOf("IsUserAuthenticated", StringComparison.InvariantCultureIgnoreCase);

                    if (urlIndex >= 0)
                    {
                        // The offset 20 skips the nineteen letters of "IsUserAuthenticated" plus
                        // one separator.
                        isUserAuthenticated = token.Substring(urlIndex + 20);
                    }
                }
            }

            return isUserAuthenticated;
        }


        /// <summary>
        /// Reports the version of the assembly holding this class, which need not be the host
        /// executable.
        /// </summary>
        private static string GetClientVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private static int GetDotNetVersionNumber()
        {
            // Reads the 32-bit registry view. If the Release value is missing, Convert.ToInt32 of
            // null gives 0, which GetDotNetVersion reports as no 4.5 or later.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                return Convert.ToInt32(ndpKey.GetValue("Release"));
            }
        }

        private static string GetDotNetVersion()
        {
            // Thresholds are checked from highest down, so the first match names the newest
            // installed version. A key of 461814, for example, is below 528040 and at or above
            // 461808, giving "4.7.2".
            int releaseKey = GetDotNetVersionNumber();

            if (releaseKey >= 528040)
                return "4.8 or later";
            if (releaseKey >= 461808)
                return "4.7.2";
            if (releaseKey >= 461308)
                return "4.7.1";
            if (releaseKey >= 460798)
                return "4.7";
            if (releaseKey >= 394802)
                return "4.6.2";
            if (releaseKey >= 394254)
                return "4.6.1";
            if (releaseKey >= 393295)
                return "4.6";
            if ((releaseKey >= 379893))
                return "4.5.2";
            if ((releaseKey >= 378675))
                return "4.5.1";
            if ((releaseKey >= 378389))
                return "4.5";
            // This line of code is only reachable if the required framework is not present on the machine
            return "No 4.5 or later version detected";

        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }

        protected override void OnStart(string authenticationToken)
        {
            // The token is stored before the worker starts so DoWork can read it. When the worker
            // is busy no new run starts, but the field is still replaced.
            _authenticationToken = authenticationToken;

            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            State = VirtualPrintTaskState.Completed;

            TaskEventArgs eArgs = new TaskEventArgs();
            eArgs.IsAuthenticationError = false;
            eArgs.Succeed = true;

            RaiseCompletedEvent(eArgs);
        }

        /// <summary>
        /// Handles InstallResult and Exception progress objects. Any other value leaves Succeed
        /// false and no message.
        /// </summary>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TaskEventArgs eArgs = new TaskEventArgs();

            InstallResult installResult = e.UserState as InstallResult;
            if (installResult != null)
            {
                eArgs.Succeed = installResult.Success;
                eArgs.StatusMessage = installResult.InternalMessage;
            }
            else
            {
                Exception exception = e.UserState as Exception;
                if (exception != null)
                {
                    eArgs.Succeed = false;
                    eArgs.StatusMessage = exception.Message;
                }
            }

            RaiseChangedEvent(eArgs);
        }
    }
}
