using System.Resources;
using Obrefen.Cloud.CommonVPClient.Authentication;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;
    using System.Threading;

    public class TaskDispatcherParam
    {
        public string AuthenticationToken { get; set; }

        public string CloudServiceUrl { get; set; }

        /// <summary>
        /// Application Id.
        /// </summary>
        public Guid ApplicationId { get; set; }

        public string JobPath { get; set; }

        public string TaskPath { get; set; }

        /// <summary>
        /// A plain int with no unit shown, unlike the TimeSpan intervals below; the same holds for
        /// the other int intervals.
        /// </summary>
        public int JobPollInterval { get; set; }

        /// <summary>
        /// Driver information update interval.
        /// </summary>
        public TimeSpan DriverUpdateInterval { get; set; }

        /// <summary>
        /// client information update interval.
        /// </summary>
        public TimeSpan ClientInfoInterval { get; set; }

        /// <summary>
        /// The unit is set by whoever reads this value.
        /// </summary>
        public int SyncUserDevicesInterval { get; set; }

        public int SyncContentClassificationSettingsInterval { get; set; }

        public int RunContentClassificationInterval { get; set; }

        public string GetPrinterCloudWebUrl { get; set; }

        public string MyProfileCloudWebUrl { get; set; }

        public string GetMyAnalyticsCloudWebUrl { get; set; }

        public IAuthenticationForm AuthenticationForm { get; set; }

        public ResourceManager ResourceManager { get; set; }

        public bool DirectPrintEnabled { get; set; }

        /// <summary>
        /// The same folder that RetainedJobCleanupTask scans and deletes subfolders from.
        /// </summary>
        public string RetainedJobDirectoryPath { get; set; }

        /// <summary>
        /// A SendOrPostCallback, so the offline dialog can be posted to the UI thread through a
        /// SynchronizationContext.
        /// </summary>
        public SendOrPostCallback ShowOfflineDialog { get; set; }

        public int DriverConfigurationUpdateInterval { get; set; }

        public string CertificatePath { get; set; }
    }
}
