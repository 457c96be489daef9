using Microsoft.Identity.Client;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    [DataContract(Name = "WebView2Environment", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class WebView2Environment
    {
        // Defaults to empty
        [DataMember]
        public string UserDataFolder { get; set; }

        /// <summary>
        /// Reads the settings file with case-insensitive matching and expands environment variables
        /// in the configured folder. If nothing is configured, or it resolves to empty, it falls
        /// back to the default per-user folder.
        /// </summary>
        public static string ResolvedUserDataFolder()
        {
            Obrefen.Cloud.CommonVPClient.XmlFile.PdlParserSettingsFile settingsFile = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);
            // TryRead returns null on a missing or unreadable file, and the null-conditional chain
            // below then leads to the default folder.
            var pdlSettings = settingsFile.TryRead(true);
            var folder = pdlSettings?.WebView2Environment?.UserDataFolder;
            if (!string.IsNullOrEmpty(folder))
            {
                var resolved = PathUtils.GetFromEnvironmentVariable(folder);
                ClientLogger.LogInfo($"WebView2 UserData folder:[configuredFolder={folder}][resolvedFolder={resolved}]", null, null);
                folder = resolved;
            }

            if (string.IsNullOrEmpty(folder))
            {
                folder = DefaultUserDataFolder();
                ClientLogger.LogInfo($"Using default WebView2 UserData folder: {folder}", null, null);
            }
            return folder;
        }
        public static async System.Threading.Tasks.Task ClearUserDataFolder(CoreWebView2Profile profile)
        {
            try
            {
                if (profile == null)
                {
                    return;
                }

                // The window starts one month back in local time and ends one hour ago in UTC, so
                // data from the last hour is kept.
                var retroInclusive = DateTime.Now.AddMonths(-1);
                var exclusiveEnd = DateTime.UtcNow.AddHours(-1);

                const CoreWebView2BrowsingDataKinds masked = 
                    CoreWebView2BrowsingDataKinds.AllDomStorage
                                            | CoreWebView2BrowsingDataKinds.DiskCache
                                            | CoreWebView2BrowsingDataKinds.DownloadHistory
                                            | CoreWebView2BrowsingDataKinds.BrowsingHistory;
                await profile.ClearBrowsingDataAsync(masked, retroInclusive, exclusiveEnd);
            }
            catch (Exception e)
            {
                Obrefen.Logging.Core.Logger.LogException(e, "Failed to clear WebView2 UserDataFolder");
            }
            // Every failure is logged and swallowed, so callers never see an exception from the
            // clear.
            await System.Threading.Tasks.Task.FromResult(0);
        }

        private static string DefaultUserDataFolder()
        {
            string folder = Path.Combine(PathUtils.CommonAppDataPath, Environment.UserName);
            // If the user-named subfolder is not a valid path, the shared folder is used for all
            // users.
            if (! PathUtils.IsValidPath(folder))
            {
                folder = PathUtils.CommonAppDataPath;
            }
            return folder;
        }
    }
}
