using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Folder and file helpers shared by the client.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// The machine-wide settings folder: CommonApplicationData\Obrefen\XMPC.
        /// </summary>
        public static string CommonAppDataPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "XMPC");
            }
        }

        /// <summary>
        /// The folder the client service keeps the driver configuration in (its path goes to the
        /// registry for the print driver): CommonApplicationData\Obrefen\XMPC\DriverConfiguration.
        /// </summary>
        public static string GetDriverConfigurationFilePath()
        {
            return Path.Combine(CommonAppDataPath, "DriverConfiguration");
        }

        /// <summary>
        /// The driver configuration file (XML) in that folder.
        /// </summary>
        public static string GetDriverConfigurationFile()
        {
            return Path.Combine(GetDriverConfigurationFilePath(), "DriverConfiguration.xml");
        }

        /// <summary>
        /// The SHA-512 sidecar of the stored driver configuration, beside it.
        /// </summary>
        public static string GetDriverConfigHashFile()
        {
            return Path.Combine(GetDriverConfigurationFilePath(), "DriverConfiguration.sha512");
        }

        /// <summary>
        /// The folder of the program that was started.
        /// </summary>
        public static string GetMainExeDirectory()
        {
            Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return Path.GetDirectoryName(entry.Location);
        }

        /// <summary>
        /// Expands %VARIABLE% references; null or empty text comes back as it is.
        /// </summary>
        public static string GetFromEnvironmentVariable(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            return Environment.ExpandEnvironmentVariables(path);
        }

        /// <summary>
        /// True when the text is a rooted path with no invalid characters.
        /// </summary>
        public static bool IsValidPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }

            try
            {
                return Path.IsPathRooted(path) && !string.IsNullOrEmpty(Path.GetFullPath(path));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the file if it is there; a failure is logged, not thrown.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"Failed to delete file {path}: {ex.Message}", "PathUtils", ClientLogLevel.Warning);
            }
        }

        /// <summary>
        /// Copies a folder with its subfolders to the destination, creating it as needed.
        /// </summary>
        public static void CopyTo(DirectoryInfo source, string destPath, bool overwrite)
        {
            Directory.CreateDirectory(destPath);
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(destPath, file.Name), overwrite);
            }

            foreach (DirectoryInfo folder in source.GetDirectories())
            {
                CopyTo(folder, Path.Combine(destPath, folder.Name), overwrite);
            }
        }

        /// <summary>
        /// Logs a failed web call with its status; the response body is left for the caller to read.
        /// </summary>
        public static void LogException(WebException webException)
        {
            if (webException == null)
            {
                return;
            }

            var response = webException.Response as HttpWebResponse;
            ClientLogger.Log($"WebException: [status={webException.Status}][http={(response == null ? "none" : ((int)response.StatusCode).ToString())}][message={webException.Message}]", "ServiceProvider", ClientLogLevel.Error);
        }
    }
}
