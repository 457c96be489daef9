namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;
    using System.IO;
    using Obrefen.Cloud.CommonVPClient.Capi;
    using Obrefen.Cloud.CommonVPClient.ServiceClient;

    /// <summary>
    /// Apply Home Worker Port Monitor Settings
    /// </summary>
    public class HomeWorkerPortMon
    {
        #region Methods
        /// <summary>
        /// Apply Home Worker Port Monitor Settings
        /// </summary>
        /// <returns>InstallResult</returns>
        public static InstallResult ApplyHomeWorkerconfiguration()
        {
            // Starts as success, so when no home worker settings are cached the call reports
            // success without touching the port monitor.
            InstallResult result = new InstallResult() { Success = true, InternalMessage = string.Empty };
            try
            {
                AccountHomeWorker homeWorkerSettings = LocalUser.GetHomeWorkerSettingsCache();
                // Null cached settings mean neither install nor uninstall is attempted.
                if ((homeWorkerSettings != null) && homeWorkerSettings.EnableHomeWorkerMode)
                {
                    result = Install();
                    ClientLogger.Log($"Installation of Home Worker Port Monitor finished with status {result.Success}", nameof(HomeWorkerPortMon), ClientLogLevel.Information);
                }
                else if ((homeWorkerSettings != null) && !homeWorkerSettings.EnableHomeWorkerMode)
                {
                    result = UnInstall();
                    ClientLogger.Log($"UnInstallation of Home Worker Port Monitor finished with status {result.Success}", nameof(HomeWorkerPortMon), ClientLogLevel.Information);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"ApplyHomeWorkerconfiguration: Failed to Apply Home Worker Port Monitor settings: Excep={ex.Message}", nameof(HomeWorkerPortMon), ClientLogLevel.Error);
                // Only Success is changed here. InternalMessage keeps its earlier value and does
                // not receive the exception message.
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// Install the home worker port monitor through the client service
        /// </summary>
        private static InstallResult Install()
        {
            // Replaced by the service result. If Open or the call throws, the exception propagates
            // to ApplyHomeWorkerconfiguration, which reports failure.
            InstallResult result = new InstallResult() { Success = false, InternalMessage = string.Empty };
            using (var client = new ClientExecClient())
            {
                client.Open();
                result = client.ShimHomeWorker();
            }

            return result;
        }

        /// <summary>
        /// UnInstall the home worker port monitor through the client service
        /// </summary>
        private static InstallResult UnInstall()
        {
            InstallResult result = new InstallResult() { Success = false, InternalMessage = string.Empty };
            using (var client = new ClientExecClient())
            {
                client.Open();
                result = client.UnShimHomeWorker();
            }

            return result;
        }

        /// <summary>
        /// Get Home Worker Health State.
        /// </summary>
        /// <param name="parameters">Home worker parameters including the state file path.</param>
        /// <returns>InstallResult</returns>
        public static InstallResult GetHomeWorkerHealthState(HomeworkerParameters parameters)
        {
            try
            {
                // Thrown into the catch below, so null parameters come back as a failed result
                // rather than an exception.
                if (parameters == null)
                {
                    throw new ArgumentException("Incoming parameters is null.", nameof(parameters));
                }

                ClientLogger.Log($"GetHomeWorkerHealthState parameters.HealthStateFilepath: {parameters.HealthStateFilepath}", nameof(HomeWorkerPortMon), ClientLogLevel.Information);
                // An empty or invalid path throws here and is turned into a failed result.
                FileInfo info = new FileInfo(parameters.HealthStateFilepath);
                if (!info.Directory.Exists)
                {
                    ClientLogger.Log($"GetHomeWorkerHealthState parameters.HealthStateFilepath: {parameters.HealthStateFilepath} does not exist. Creating the directory.", nameof(HomeWorkerPortMon), ClientLogLevel.Information);
                    // The folder of the health state file is created on the client side before the
                    // service is asked for the health state.
                    info.Directory.Create();
                }

                InstallResult result;
                using (var client = new ClientExecClient())
                {
                    client.Open();
                    result = client.GetHomeWorkerHealthState(parameters);
                }

                ClientLogger.Log($"GetHomeWorkerHealthState from script finished with status {result.Success}", nameof(HomeWorkerPortMon), ClientLogLevel.Information);
                return result;
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"GetHomeWorkerHealthState: Failed to get Homeworker health state: Excep={ex.Message}", nameof(HomeWorkerPortMon), ClientLogLevel.Error);
                // Every failure path ends here with Success = false and the exception message.
                return new InstallResult() { Success = false, InternalMessage = ex.Message };
            }
        }
        #endregion
    }
}
