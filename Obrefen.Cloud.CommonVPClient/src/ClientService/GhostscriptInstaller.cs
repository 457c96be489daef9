/*
 * Replaces a Ghostscript install in three steps: it validates the parameters, deletes any existing
 * install directory with its contents, then recreates the directory and extracts every entry of
 * the zip package into it. Missing or blank parameters throw ArgumentNullException. IO and zip
 * exceptions propagate to the caller, and ClientExec turns them into a failed result.
 */
using System;
using System.IO;
using Ionic.Zip;
using Obrefen.Cloud.CommonVPClient;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Ghostscript installer for upgrades.
    /// </summary>
    public static class GhostscriptInstaller
    {
        private static readonly string LogSource = "GhostscriptInstaller";

        public static InstallResult Install(GhostscriptInstallParams installParams)
        {
            if(installParams == null)
            {
                throw new ArgumentNullException(nameof(installParams));
            }

            if(String.IsNullOrWhiteSpace(installParams.PackageToInstall)) {
                throw new ArgumentNullException(nameof(installParams.PackageToInstall));
            }

            if(String.IsNullOrWhiteSpace(installParams.InstallPath)) {
                throw new ArgumentNullException(nameof(installParams.InstallPath));
            }

            if (Directory.Exists(installParams.InstallPath))
            {
                ClientLogger.Log("Removing existing install: " + installParams.InstallPath, LogSource, ClientLogLevel.Information);
                // A recursive delete removes nested files and folders, so nothing from the
                // previous version survives alongside the new one.
                Directory.Delete(installParams.InstallPath, recursive: true);
            }

            Directory.CreateDirectory(installParams.InstallPath);

            ClientLogger.Log("Unzipping new version from " + installParams.PackageToInstall+  " to " + installParams.InstallPath, LogSource, ClientLogLevel.Information);
            using (ZipFile z = Ionic.Zip.ZipFile.Read(installParams.PackageToInstall))
            {
                // Extraction happens only after the directory has been emptied and recreated, so
                // the install path holds just the package's entries.
                z.ExtractAll(installParams.InstallPath);
            }

            return InstallResult.CreateSuccessResult();
        }
    }
}
